/*
 * Keeps a trigger two units above the player's published controles position and takes podert hits
 * for it. If the player is grounded and uncovered, controles.golpeadopoder is set, which
 * controles.Update turns into a 3-point life loss; if covering, the shot is just removed. Only one
 * explosion exists here at a time, and it is cleared on the next one-second tick.
 */
using UnityEngine;

public class ballac : MonoBehaviour {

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

		transform.position = new Vector2(controles.x,controles.y+2);

		Tiempo = Tiempo + 1 * Time.deltaTime;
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
		if (other.name == "podert(Clone)") {
						if (controles.salto == false && controles.cubrio == false) {
								controles.golpeadopoder = true;
								Destroy (other.gameObject);
						}

			if (controles.cubrio == true) {
								
				Destroy (other.gameObject);
			}

		
			if(explosiondestruida == true){
				explota = Instantiate(explotar, new Vector3(transform.position.x,transform.position.y, 0), explotarbase.transform.rotation) as GameObject;
				explosiondestruida = false;
			}
				
		
					
				
								
		}

	}
}
