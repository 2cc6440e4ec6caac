/*
 * Holds a trigger box two units above controles3 in every frame. When a poders shot clone enters
 * it, the box marks the player hit unless the player is jumping or covering. It destroys the shot
 * unless the player is jumping without covering, and it shows only one explosion at a time.
 */
using UnityEngine;

/// <summary>
/// Marker held two units above controles3, catching poders shots.
/// </summary>
public class ballac3 : MonoBehaviour {

	public GameObject explotar;
	public GameObject explotarbase;
	private GameObject explota;
	private float Tiempo;
	private bool explosiondestruida = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector2(controles3.x,controles3.y+2);

		Tiempo = Tiempo + 1 * Time.deltaTime;
		// Once Tiempo reaches a second it goes back to zero and removes any live explosion, so an
		// explosion lasts at most about a second.
		if(Tiempo >= 1 && Tiempo < 2)
		{
			if(explosiondestruida == false)
			{
				Destroy (explota);
				explosiondestruida = true;
			}
			
			Tiempo = 0;
		}

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "poders(Clone)") {
			if (controles3.salto == false && controles3.cubrio == false) {
				controles3.golpeadopoder = true;
				Destroy (other.gameObject);
			}
			
			if (controles3.cubrio == true) {
				
				Destroy (other.gameObject);
			}
			
			
			if(explosiondestruida == true){
				explota = Instantiate(explotar, new Vector3(transform.position.x,transform.position.y, 0), explotarbase.transform.rotation) as GameObject;
				explosiondestruida = false;
			}
			
			
			
			
			
		}

	}
}
