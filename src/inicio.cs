/*
 * Main menu in immediate-mode GUI: Jugar loads a scene by instanciador.jugador (1 loads scene 3, 2
 * scene 2, 3 scene 1; other values do nothing), and Salir quits.
 */
using UnityEngine;

public class inicio : MonoBehaviour
{
	// Use this for initialization
	void Start ()
		{
		}
	
	// Update is called once per frame
	void Update ()
		{
	
		}

	void OnGUI ()
	{
		GUI.contentColor = Color.yellow;
		GUI.contentColor = Color.cyan;
	
		if (GUI.Button (new Rect (45, 300, 200, 100), "Jugar ")) {
			if(instanciador.jugador==1){
				Application.LoadLevel(3);
			}
			if(instanciador.jugador==2){
				Application.LoadLevel(2);
			}
			if(instanciador.jugador==3){
				Application.LoadLevel(1);
			}
			
		}
		
		if (GUI.Button(new Rect(45,500,200,100),"Salir")) {
			Application.Quit();
		}
	}
	}
