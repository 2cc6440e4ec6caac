using UnityEngine;

public class barreras : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// Only poderr also clears controles.kameja1, letting controles fire again; the others are just
	/// removed.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "poderr(Clone)") {
			controles.kameja1 = false;
			Destroy (other.gameObject);
		}
		if (other.name == "podert(Clone)") {
			
			Destroy (other.gameObject);
		}
		if (other.name == "poders(Clone)") {
			
			Destroy (other.gameObject);
		}

	}
}
