using UnityEngine;

public class gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		GUI.contentColor=Color.yellow;
		// Only cyan takes effect, as it replaces the yellow set just before.
		GUI.contentColor=Color.cyan;
		
		// Quitting does nothing in the editor.
		if (GUI.Button(new Rect(45,500,200,100),"Salir")) {
			Application.Quit();
		}
	}
}
