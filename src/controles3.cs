/*
 * Runs a touch-controlled fighter against the object named samuzai. Update keeps the fighter at
 * least half a unit left of the enemy and no further left than -6, then polls the button colliders
 * in tocandopantalla. Next it turns the shared hit flags into health loss, using the animator
 * parameters golpeado and noqueado. A one-second timer clears action state so attacks and blocks
 * can be repeated. At zero health the fighter sets enemy3.victoria and, after five seconds, loads
 * scene index 8.
 */
using UnityEngine;

public class controles3 : MonoBehaviour {

	private GameObject positionenemy;
	private GameObject  poder1;
	public static float y;
	float xg;
	float dx;
	float Tiempo = 0.0f;
	
	public GameObject egolper; 
	public GameObject egolperbase;
	GameObject egolpe;
	public GameObject balla;
	
	public GameObject botoncubrir;
	public GameObject botoncaminar;
	public GameObject botonsaltar;
	public GameObject botonatras;
	public GameObject bpatadaabajo;
	public GameObject botonbloquear;
	public GameObject botonpuño;
	public GameObject botonataquee;
	public GameObject botonpoder;
	public GameObject poderk;
	public GameObject poderbase;
	
	BoxCollider2D presionocubrir;
	BoxCollider2D presionocaminar;
	BoxCollider2D presionosaltar;
	BoxCollider2D presionoatras;
	BoxCollider2D presionopatadabajo;
	BoxCollider2D presionobloquear;
	BoxCollider2D presionopuño;
	BoxCollider2D presionoataquee;
	BoxCollider2D presionopoder;
	/// <summary>
	/// ataque, puño and especial all test and set this flag, so at most one of the three starts per
	/// reset cycle.
	/// </summary>
	public static bool  golpe;
	public static bool  patadaabajo;
	
	Animator animacion;
	
	bool cubrir;
	public static bool salto;
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	public static bool caido;
	public static bool victoria;
	float Tiempo3 = 0.0f;
	public static  float x = 0;
	public static bool golpesimple;
	bool  golpeefecto;
	bool  golpedestruido;
	float Tiempo1 = 0.0f;
	
	public static bool kameja1;
	int vida = 2000;
	void Start () {
		// Replaces the 2000 initializer, so play starts at 1000 health.
		vida = 1000;
	presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
	presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
	presionosaltar = botonsaltar.GetComponent<BoxCollider2D>();
	presionoatras = botonatras.GetComponent<BoxCollider2D>();
	presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
	presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
	presionopuño = botonpuño.GetComponent<BoxCollider2D>();
	presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
	presionopoder = botonpoder.GetComponent<BoxCollider2D>();
	// The enemy is found by name only once. Update reads its x every frame, so an object with this
	// exact name must be present.
	positionenemy = GameObject.Find("samuzai");
  animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
		}
		
	void Update () {
		Tiempo1 = Tiempo1+1*Time.deltaTime;
		// Removes the knockdown effect at the first half-second tick after it spawns, then lets a
		// new one be created.
		if(Tiempo1>0.5f){
			if(!golpedestruido){
				Destroy(egolpe);
				golpedestruido = true;
				golpeefecto = false;
			}
			Tiempo1 = 0;
		}
		if(vida>0){
			if(!victoria){
				x = transform.position.x;
				y = transform.position.y;
				xg = positionenemy.transform.position.x;
				dx = xg - x;
				// Compares the x read this frame with the enemy's x minus 0.5. For example,
				// fighter 4.7 and enemy 5 gives 4.7 > 4.5, so the fighter is moved to 4.2.
				if(x>xg-0.5f){
					transform.position = new Vector3(transform.position.x-0.5f,transform.position.y,0);
				}
				
				// A fighter left of -6 is placed back at -5.
				if(x<-6){
					transform.position = new Vector3(-5,transform.position.y,0);
				}
				
				 // Buttons are handled before damage, so a block press takes effect against hits
				 // flagged in this same frame.
				 tocandopantalla();
					
				if(golpeadopoder)
			{
					if(!cubrio){
					animacion.SetBool("golpeado",true);
				golpeadopoder = false;
					vida = vida-3;
					vidacontroles.cadena = vida;
					}
			}	
				// A knockdown costs 6 health and spawns the effect 3 units above the fighter.
				// golpeefecto keeps a second knockdown from spawning another effect before the
				// first is destroyed.
				if (caido) {
					if(!cubrio){
					animacion.SetBool ("noqueado", true);
					vida = vida-6;
					vidacontroles.cadena = vida;
					caido = false;
						if(!golpeefecto){
							egolpe = Instantiate(egolper, new Vector3(transform.position.x, transform.position.y + 3, -4), egolperbase.transform.rotation) as GameObject;
							golpeefecto = true;
							golpedestruido =  false;
						}
					}
				}
				if (golpesimple) {
					if(!cubrio){
						animacion.SetBool ("golpeado", true);
						vida = vida-1;
						vidacontroles.cadena = vida;
						caido = false;
						golpesimple = false;
					}
				}
				
				Tiempo = Tiempo+1*Time.deltaTime;
				// Each time Tiempo passes one second, every action parameter and flag is cleared
				// and Tiempo returns to 0. This is the only place golpe, patadaabajo, kameja1 and
				// cubrio are cleared.
				if(Tiempo>=1 & Tiempo<2){
				animacion.SetBool("ataque",false);
				animacion.SetBool("evento",false);
				animacion.SetBool("adelante",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("patada2",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("noqueado",false);
				Tiempo = 0;
				golpe=false;
				patadaabajo = false;
				cubrir = false;
					kameja1 = false;
					especial = false;
					cubrio = false;
					salto = false;
					golpesimple = false;
					golpeadopoder = false;
					caido = false;
				}
			}
			else{
				animacion.SetBool("ataque",false);
				animacion.SetBool("evento",false);
				animacion.SetBool("adelante",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("patada2",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("noqueado",false);
				animacion.SetBool("win",true);
			}
		}
		else
		{
			animacion.SetBool("ataque",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("adelante",false);
			animacion.SetBool("brincar",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patada2",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("mareado",true);
			enemy3.victoria = true;
			// Tiempo3 advances only while health is at or below zero, so the scene change comes
			// five seconds after the knockout.
			Tiempo3 = Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(8);
			}
		}
	}
	
	public void tocandopantalla(){
		int count = 0;
		
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				count++;
		}
			
			// Held touches fire actions every frame, limited only by their locks; the mouse only
			// fires on the frame the button goes down.
			if (count > 0 || Input.GetMouseButtonDown(0))
			{
				Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 touchPos = new Vector2(wp.x, wp.y);
				
				bool presionourgencia = presionocubrir.OverlapPoint(touchPos);
				bool presionodb = presionocaminar.OverlapPoint(touchPos);
				bool presionored = presionosaltar.OverlapPoint(touchPos);
				bool presionoflasher = presionoatras.OverlapPoint(touchPos);
				bool presionoataque = presionopatadabajo.OverlapPoint(touchPos);
				bool presionoevento = presionobloquear.OverlapPoint(touchPos);
				bool presionoespecial = presionopuño.OverlapPoint(touchPos);
				bool presionocargaadelante = presionoataquee.OverlapPoint(touchPos);
				bool presionocargaarriba = presionopoder.OverlapPoint(touchPos);
////ataque
				if(presionourgencia & !golpe){
					animacion.SetBool("ataque",true);
					golpe = true;
				}
//caminar
				if(presionodb){
					animacion.SetBool("adelante",true);
				}
//saltar
				if(presionored){
					animacion.SetBool("brincar",true);
					salto = true;
				}
//atras
				if(presionoflasher){
					animacion.SetBool("atras",true);
					if(x<-6){
						transform.position = new Vector3(-6,transform.position.y,0);
					}
				}
//patada
				if(presionoataque & !patadaabajo){
					animacion.SetBool("patada2",true);
					patadaabajo = true;
				}
//cubrirse
				if(presionoevento){
					animacion.SetBool("cubrir",true);
					cubrir = true;
					cubrio = true;
				}
//puñetazo
				if(presionoespecial & !golpe){
					animacion.SetBool("puño",true);
					golpe = true;
				}
//especial
				if(presionocargaadelante & !golpe)
			{
					animacion.SetBool("especial",true);
					golpe = true;
					especial = true;
				}
//kameja
				if(presionocargaarriba & !kameja1)
			{
					animacion.SetBool("kameja",true);
					kameja1 = true;
					kameja = true;
					poder1 = Instantiate(poderk, new Vector3(transform.position.x + 2, transform.position.y + 3, 0), poderbase.transform.rotation) as GameObject;
					poder1.rigidbody2D.AddForce( new  Vector2(500, 0) );
				}
				
				
			}
	}
}
