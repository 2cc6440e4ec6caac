/*
 * Shows "Vida: " plus the static cadena in its Text each frame; Start resets cadena to 1000.
 */
using UnityEngine;
using UnityEngine.UI;

public class vidacontroles : MonoBehaviour 
{
	public static int cadena=0;
	Text txt;

	void Start () 
	{
		txt=gameObject.GetComponent<Text>();
		cadena=1000;
	}
	
	void Update () 
	{
		txt.text="Vida: "+cadena;
	}
}
