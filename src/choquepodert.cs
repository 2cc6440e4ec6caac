using UnityEngine;

public class choquepodert : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		
	}

	/// <summary>
	/// podert(Clone) is not handled here, so those shots pass through.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{

		if (other.name == "poderr(Clone)") {
			
			Destroy (other.gameObject);
		}
		if (other.name == "poders(Clone)") {
			
			Destroy (other.gameObject);
		}
	}
}
