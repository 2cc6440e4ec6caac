using UnityEngine;

/// <summary>
/// Marker pinned to enemy1 that turns poders shots into hits and keeps one explosion at a time.
/// </summary>
public class balla1 : MonoBehaviour {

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

		transform.position = new Vector2(enemy1.x,enemy1.y);

		Tiempo = Tiempo + 1 * Time.deltaTime;
		// Zeroed every second, so an explosion lasts up to one second.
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
			if(enemy1.salto == false && enemy1.cubrio == false){
				enemy1.golpeadopoder = true;
				Destroy (other.gameObject);
				// Clearing kameja1 lets controles1 fire again.
				controles1.kameja1 = false;
			}

			if(enemy1.cubrio == true){
				
				Destroy (other.gameObject);
				controles1.kameja1 = false;
			}
			
			
			// This spawns even when a jump let the shot pass.
			if(explosiondestruida == true){
				explota = Instantiate(explotar, new Vector3(transform.position.x-1,transform.position.y+2, 0), explotarbase.transform.rotation) as GameObject;
				explosiondestruida = false;
			}
					
		}

	}
}
