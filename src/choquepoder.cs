using UnityEngine;

public class choquepoder : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Matched by instance name, since Unity gives spawned copies a (Clone) suffix.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "podert(Clone)") {

			Destroy (other.gameObject);
		}
		if (other.name == "poderr(Clone)") {
			
			Destroy (other.gameObject);
		}
		if (other.name == "poders(Clone)") {
			
			Destroy (other.gameObject);
		}
	}
}
