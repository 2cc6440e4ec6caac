using UnityEngine;

public class instanciador : MonoBehaviour {
	public GameObject jugador1;
	public GameObject jugador2;
	public static GameObject personaje;
	/// <summary>
	/// Static, so the chosen fighter survives scene loads; the default is 1.
	/// </summary>
	public static int jugador = 1;
	/// <summary>
	/// Level counter kept static across scenes.
	/// </summary>
	public static int nivel = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
