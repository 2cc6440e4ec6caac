using UnityEngine;

/// <summary>
/// Marker pinned to enemy5 that turns poderr shots into hits and keeps one explosion at a time.
/// </summary>
public class balla5 : MonoBehaviour {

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

		transform.position = new Vector2(enemy5.x,enemy5.y);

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
			if(enemy5.salto == false && enemy5.cubrio == false){
				enemy5.golpeadopoder = true;
				Destroy (other.gameObject);
				// Clearing kameja1 lets controles5 fire again.
				controles5.kameja1 = false;
			}

			if(enemy5.cubrio == true){
				
				Destroy (other.gameObject);
				controles5.kameja1 = false;
			}
			
			
			// This spawns even when a jump let the shot pass.
			if(explosiondestruida == true){
				explota = Instantiate(explotar, new Vector3(transform.position.x-1,transform.position.y+2, 0), explotarbase.transform.rotation) as GameObject;
				explosiondestruida = false;
			}
					
		}

	}
}
