using UnityEngine;
using UnityEngine.UI;

public class vidaenemy : MonoBehaviour 
{
	public static int cadena=0;
	Text txt;
	void Start () 
	{
		txt=gameObject.GetComponent<Text>();
		// Starts at 1000; the enemy scripts write their own health here when they are hit.
		cadena=1000;
	}
	
	void Update () 
	{
		txt.text="Vida: "+cadena;
	}
}
