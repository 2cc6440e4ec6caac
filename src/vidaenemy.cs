using UnityEngine;
using UnityEngine.UI;

public class vidaenemy : MonoBehaviour 
{
	public static int cadena=0;
	Text txt;
	void Start () 
	{
		txt=gameObject.GetComponent<Text>();
		// Starts at 1000, though the enemy scripts then write their own value of 15000.
		cadena=1000;
	}
	
	void Update () 
	{
		txt.text="Vida: "+cadena;
	}
}
