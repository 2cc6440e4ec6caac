/*
 * Runs a touch-controlled fighter against the object named robot1. Each frame, Update clamps the
 * fighter's position, reads the on-screen buttons through tocandopantalla, then applies any
 * pending hit flags to vida and mirrors vida into vidacontroles.cadena. The hit flags
 * (golpesimple, caido, golpeadopoder) and this fighter's x, y and action flags are public static,
 * so any class can set or read them. Roughly once a second a timer clears every action animation
 * and flag. When vida reaches zero the mareado animation plays, enemy1.victoria is set, and scene
 * index 8 loads five seconds later.
 */
using UnityEngine;

public class controles1 : MonoBehaviour {

	private GameObject positionenemy;
	private GameObject  poder1;
	public static float y;
	float xg;
	float dx;
	float Tiempo = 0.0f;
	
	public GameObject egolper; 
	public GameObject egolperbase;
	/// <summary>
	/// Holds the hit effect spawned by a knockdown. golpedestruido records whether it is already
	/// gone, so the half-second timer destroys it only once.
	/// </summary>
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
	/// A shared lock for ataque, puñoarriba and especial. Once any of them fires, the other two are
	/// refused until the periodic reset clears golpe.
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
	/// <summary>
	/// Start overwrites this with 1000 before the first Update, so fighters begin with 1000 health.
	/// </summary>
	int vida = 2000;
	void Start () {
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
	positionenemy = GameObject.Find("robot1");
  animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
		}
		
	void Update () {
		Tiempo1 = Tiempo1+1*Time.deltaTime;
		// Runs every half second. If an effect is still alive it is destroyed, and golpeefecto is
		// cleared so the next knockdown can spawn a new one.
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
				// While the fighter stands within half a unit of the enemy, or past it, it is
				// pushed 0.5 left every frame. For example, enemy at 3 and fighter at 2.8 gives
				// 2.8 > 2.5, so the fighter moves to 2.3.
				if(x>xg-0.5f){
					transform.position = new Vector3(transform.position.x-0.5f,transform.position.y,0);
				}
				
				if(x<-6){
					transform.position = new Vector3(-5,transform.position.y,0);
				}
				
				 // Input is read before the damage checks. A block pressed this frame therefore
				 // sets cubrio in time to cancel a hit pending in the same frame.
				 tocandopantalla();
					
				// A projectile hit costs 3 health; while blocking the flag stays set until the
				// one-second reset clears it with cubrio.
				if(golpeadopoder)
			{
					if(!cubrio){
					animacion.SetBool("golpeado2",true);
				golpeadopoder = false;
					vida = vida-3;
					vidacontroles.cadena = vida;
					}
			}	
				// A knockdown costs 6 health. It spawns the hit effect 2 units above the fighter
				// at z -4, but only when no effect is already showing.
				if (caido) {
					if(!cubrio){
					animacion.SetBool ("noquedado", true);
					vida = vida-6;
					vidacontroles.cadena = vida;
					caido = false;
						if(!golpeefecto){
							egolpe = Instantiate(egolper, new Vector3(transform.position.x, transform.position.y + 2, -4), egolperbase.transform.rotation) as GameObject;
							golpeefecto = true;
							golpedestruido =  false;
						}
					}
				}
				if (golpesimple) {
					if(!cubrio){
						animacion.SetBool ("golpeado2", true);
						vida = vida-1;
						vidacontroles.cadena = vida;
						caido = false;
						golpesimple = false;
					}
				}
				
				// When Tiempo reaches one second, all action animations and flags are cleared and
				// the timer restarts. The attack locks, the block and the kameja1 shot limit
				// therefore each last until the next reset, at most about a second.
				Tiempo = Tiempo+1*Time.deltaTime;
				if(Tiempo>=1 & Tiempo<2){
				animacion.SetBool("ataque",false);
				animacion.SetBool("evento",false);
				animacion.SetBool("camina",false);
				animacion.SetBool("brinca",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("patadaabajo2",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("puñoarriba",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado2",false);
				animacion.SetBool("noquedado",false);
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
				animacion.SetBool("camina",false);
				animacion.SetBool("brinca",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("patadaabajo2",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("puñoarriba",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado2",false);
				animacion.SetBool("noquedado",false);
				animacion.SetBool("win",true);
			}
		}
		else
		{
			animacion.SetBool("ataque",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("camina",false);
			animacion.SetBool("brinca",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patadaabajo2",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puñoarriba",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado2",false);
			animacion.SetBool("noquedado",false);
			animacion.SetBool("mareado",true);
			enemy1.victoria = true;
			Tiempo3 = Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(8);
			}
		}
	}
	
	/// <summary>
	/// Counts touches that are still active. While a finger is held, the buttons are checked on
	/// every frame; a mouse click is checked only on the frame the button goes down.
	/// </summary>
	public void tocandopantalla(){
		int count = 0;
		
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				count++;
		}
			
			if (count > 0 || Input.GetMouseButtonDown(0))
			{
				// In both the touch and the mouse case, the point tested is Input.mousePosition,
				// converted to world space so it can be compared with the button colliders.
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
					animacion.SetBool("camina",true);
				}
//saltar
				if(presionored){
					animacion.SetBool("brinca",true);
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
					animacion.SetBool("patadaabajo2",true);
					patadaabajo = true;
				}
//cubrirse
				if(presionoevento){
					animacion.SetBool("cubrir",true);
					cubrir = true;
					cubrio = true;
				}
//puñetazo arriba
				if(presionoespecial & !golpe){
					animacion.SetBool("puñoarriba",true);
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
					poder1 = Instantiate(poderk, new Vector3(transform.position.x + 2, transform.position.y + 2, 0), poderbase.transform.rotation) as GameObject;
					poder1.rigidbody2D.AddForce( new  Vector2(500, 0) );
				}
				
				
			}
	}
}
