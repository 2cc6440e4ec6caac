using UnityEngine;

/// <summary>
/// Marker pinned to enemy that turns poderr shots into hits and keeps one explosion at a time.
/// </summary>
public class balla : MonoBehaviour {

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

		transform.position = new Vector2(enemy.x,enemy.y);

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
		if (other.name == "poderr(Clone)") {
			if(enemy.salto == false && enemy.cubrio == false){
				enemy.golpeadopoder = true;
				Destroy (other.gameObject);
				// Clearing kameja1 lets controles fire again.
				controles.kameja1 = false;
			}

			if(enemy.cubrio == true){
				
				Destroy (other.gameObject);
				controles.kameja1 = false;
			}
			
			
			// This spawns even when a jump let the shot pass.
			if(explosiondestruida == true){
				explota = Instantiate(explotar, new Vector3(transform.position.x-1,transform.position.y+2, 0), explotarbase.transform.rotation) as GameObject;
				explosiondestruida = false;
			}
					
		}

	}
}
