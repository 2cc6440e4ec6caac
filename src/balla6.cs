/*
 * Moves this trigger onto enemy6's static position every frame and reacts to poders clones
 * entering it. A shot that finds enemy6 neither jumping nor covering becomes a power hit. Any
 * matching entry can spawn one explosion, which Update later destroys.
 */
using UnityEngine;

public class balla6 : MonoBehaviour {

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

		transform.position = new Vector2(enemy6.x,enemy6.y);

		Tiempo = Tiempo + 1 * Time.deltaTime;
		// Tiempo counts from when this object appears, not from the explosion, so an explosion
		// lasts anywhere from a few frames to about one second.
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
						if (enemy6.salto == false && enemy6.cubrio == false) {
								enemy6.golpeadopoder = true;
								Destroy (other.gameObject);
				controles6.kameja1 = false;
						}

			if (enemy6.cubrio == true) {
								
				Destroy (other.gameObject);
				controles6.kameja1 = false;
			}

		
			if(explosiondestruida == true){
				explota = Instantiate(explotar, new Vector3(transform.position.x-1,transform.position.y+2, 0), explotarbase.transform.rotation) as GameObject;
				explosiondestruida = false;
			}
				
		
					
				
								
		}

	}
}
