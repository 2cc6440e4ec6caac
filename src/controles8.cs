/*
 * Runs the touch-controlled player fighter for one match. Each frame Update keeps it to the left
 * of the robot2 object, reads the on-screen buttons through tocandopantalla, turns damage requests
 * from other scripts into lost life, and clears its animation state once a second. Scripts
 * exchange state through public static flags: tocandopantalla raises golpe, especial, salto and
 * kameja, and other code raises golpesimple, caido and golpeadopoder. Start must run first,
 * because it caches the button colliders, the Animator and the opponent. At zero life the fighter
 * is shown dazed, enemy8.victoria is set and scene 8 loads after five seconds.
 */
using UnityEngine;

public class controles8 : MonoBehaviour {
	
	GameObject positionenemy;
	private GameObject poder1;

	/// <summary>
	/// Life points. Start sets this to 1000, so the 2000 initializer only holds until Start runs.
	/// </summary>
	private int vida = 2000;
	/// <summary>
	/// Public static copies of this fighter's position, refreshed in Update while it has life and
	/// victoria is false.
	/// </summary>
	public static float y;
	
	
	public static float x=0;
	private float xg;
	private float dx;
	
	/// <summary>
	/// Seconds counted toward the one-second reset of animator bools and action flags in Update.
	/// </summary>
	private float Tiempo;

	/// <summary>
	/// egolper is the hit-effect prefab and egolperbase only supplies its rotation; egolpe holds
	/// the live copy that the half-second timer destroys.
	/// </summary>
	public GameObject egolper,egolperbase;
	private GameObject egolpe;
	
	public GameObject balla;

	//personaje
	public GameObject botoncubrir,botoncaminar,botonsaltar,botonatras,bpatadaabajo,botonbloquear,botonpuño,botonataquee,botonpoder;
	public GameObject poderk, poderbase;
	private BoxCollider2D presionocubrir,presionocaminar,presionosaltar,presionoatras,presionopatadabajo,presionobloquear,presionopuño,presionoataquee,presionopoder;
	/// <summary>
	/// Set when the cubrir, puño or ataquee button starts an attack; while it is true none of those
	/// three can start another until the one-second reset.
	/// </summary>
	public static bool golpe= false;
	public static bool patadaabajo= false;
	private Animator animacion;
	private bool cubrir=false;
	public static bool salto= false;
	public static bool cubrio= false;
	public static bool especial=false;
	public static bool golpeadopoder=false;
	/// <summary>
	/// kameja1 gates firing a projectile and is cleared by the reset; kameja is raised with it but
	/// this class only ever sets it to true.
	/// </summary>
	public static bool kameja=false;
	public static bool caido=false;
	public static bool victoria=false;
	private float Tiempo3;
	public static bool golpesimple=false;
	/// <summary>
	/// golpeefecto stops a second hit effect spawning while one exists; golpedestruido records that
	/// the current one was already destroyed.
	/// </summary>
	private bool golpeefecto=false;
	private bool golpedestruido=false;
	private float Tiempo1;
	public static bool kameja1=false;
	
	
	// Use this for initialization
	void Start () {
		vida=1000;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		presionosaltar = botonsaltar.GetComponent<BoxCollider2D> ();
		presionoatras = botonatras.GetComponent<BoxCollider2D> ();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D> ();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D> ();
		presionopuño = botonpuño.GetComponent<BoxCollider2D> ();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D> ();
		presionopoder = botonpoder.GetComponent<BoxCollider2D> ();
		// The scene must contain an active object named robot2, because Update reads its x
		// position every frame.
		positionenemy =GameObject.Find("robot2");
		animacion =GetComponent<Animator>();
		animacion.SetBool ("nuevo", true);
	
	}
	
	// Update is called once per frame
	void Update () {

		// Every half second, destroys a pending hit effect once and re-enables spawning; the timer
		// runs in every state, including victory and defeat.
		Tiempo1=Tiempo1+1f*Time.deltaTime;
		if (Tiempo1 > 0.5f) {
			if(!golpedestruido){
				Destroy (egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			Tiempo1=0f;
		}

		if (vida>0) {
			if (!victoria) {
				x=transform.position.x;
				y=transform.position.y;
				xg=positionenemy.transform.position.x;
				dx=xg-x;
				// Keeps at least half a unit from the opponent: with xg = 3 and x = 2.7, 2.7 >
				// 2.5, so the fighter moves to 2.2.
				if(x>(xg-0.5f)){
					transform.position=new Vector3(transform.position.x-0.5f,transform.position.y,0);
				}
				// Left bound: once x is below -6 the fighter is placed back at -5, one unit inside
				// the edge.
				if(x<-6){
					transform.position=new Vector3(-5,transform.position.y,0);
				}
				tocandopantalla ();
				// Damage flags are set by other scripts and consumed here. Blocking (cubrio) skips
				// the damage and also leaves the flag set until the one-second reset clears it.
				if (golpeadopoder&&!cubrio) {
					animacion.SetBool ("golpeado", true);
					golpeadopoder=false;
					vida=vida-3;
					vidacontroles.cadena=vida;
					
				}
				// A knockdown costs 6 life and spawns the hit effect 3 units above the fighter, at
				// z = -4, unless an effect is already live.
				if (caido&&!cubrio) {
					animacion.SetBool ("noqueado", true);
					vida=vida-6;
					vidacontroles.cadena=vida;
					caido=false;
					if(!golpeefecto){
						egolpe = (GameObject) Instantiate (egolper,new Vector3 (transform.position.x, (transform.position.y + 3f),-4f),egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
					
				}
				if (golpesimple&&!cubrio) {
					animacion.SetBool ("golpeado", true);
					vida=vida-1;
					vidacontroles.cadena=vida;
					caido=false;
					golpesimple=false;
				}
				// Once a second, every action animator bool and every static action or damage flag
				// is set back to false, so a new attack can start.
				Tiempo=Tiempo+1f*Time.deltaTime;
				if (Tiempo >= 1f && Tiempo < 2f) {
					
					animacion.SetBool ("ataque", false);
					animacion.SetBool ("evento", false);
					animacion.SetBool ("adelante", false);
					animacion.SetBool ("brincar", false);
					animacion.SetBool ("atras", false);
					animacion.SetBool ("patada2", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("kameja", false);
					animacion.SetBool ("golpeado", false);
					animacion.SetBool ("noqueado", false);
					
					Tiempo = 0f;
					golpe=false;
					patadaabajo=false;
					cubrir=false;
					kameja1=false;
					especial=false;
					cubrio=false;
					salto=false;
					golpesimple=false;
					golpeadopoder=false;
					caido=false;
				}
			}else{
				//victoria
				animacion.SetBool ("ataque", false);
				animacion.SetBool ("evento", false);
				animacion.SetBool ("adelante", false);
				animacion.SetBool ("brincar", false);
				animacion.SetBool ("atras", false);
				animacion.SetBool ("patada2", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("kameja", false);
				animacion.SetBool ("golpeado", false);
				animacion.SetBool ("noqueado", false);
				
				// Reached when another script sets victoria while this fighter still has life;
				// action bools are cleared every frame and win stays set.
				animacion.SetBool ("win", true);
			}
		}else{
			// Defeat: life is at or below zero, so input and damage stop and only the dazed state
			// runs.
			animacion.SetBool ("ataque", false);
			animacion.SetBool ("evento", false);
			animacion.SetBool ("adelante", false);
			animacion.SetBool ("brincar", false);
			animacion.SetBool ("atras", false);
			animacion.SetBool ("patada2", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("golpeado", false);
			animacion.SetBool ("noqueado", false);
			animacion.SetBool ("mareado", true);
			enemy8.victoria=true;
			// Tiempo3 counts seconds only in this branch; 5 seconds after defeat, scene index 8 is
			// loaded.
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(8);			
			}

		}


	}
	
	/// <summary>
	/// Tests the on-screen buttons at the pointer position and starts the matching animations and
	/// flags.
	/// </summary>
	public void tocandopantalla(){
		
		int contar = 0;
		
		//contando el numero de toques que hay en la pantalla 
		foreach (var toque in Input.touches) { 
			// A touch counts while it is held, not after it ends or is cancelled, so holding a
			// finger down re-tests the buttons every frame.
			if (toque.phase != TouchPhase.Canceled && toque.phase != TouchPhase.Ended) {
				contar++;
			}
		}
		
		// The mouse counts only on the frame its button goes down, unlike a held touch.
		if (contar > 0 || Input.GetMouseButtonDown (0)) {
			
			//calculando la posicion del toque
			var wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 topo = new Vector2(wp.x, wp.y);
			
			//verificando si el toque coincide con algun boton
			bool toqueCubrir = presionocubrir.OverlapPoint(topo);
			bool toqueMoverse = presionocaminar.OverlapPoint (topo);
			bool toquesaltar = presionosaltar.OverlapPoint (topo);
			bool toqueatras = presionoatras.OverlapPoint (topo);
			bool toquepatadabajo = presionopatadabajo.OverlapPoint (topo);
			bool toquebloquear = presionobloquear.OverlapPoint (topo);
			bool toquepuño = presionopuño.OverlapPoint (topo);
			bool toqueataque = presionoataquee.OverlapPoint (topo);
			bool toquepoder = presionopoder.OverlapPoint (topo);
			
			
			//asignando alas animaciones.
			
			if (toqueCubrir&&!golpe) {
				animacion.SetBool ("ataque", true);
				golpe=true;
			}
			
			// Walking only sets the animator bool; no position change happens here.
			if (toqueMoverse) {
				animacion.SetBool ("adelante", true);
			}
			
			if (toquesaltar) {
				animacion.SetBool ("brincar", true);
				salto=true;
			}
			
			// This bound places the fighter at -6, while Update places it at -5.
			if (toqueatras) {
				animacion.SetBool ("atras", true);
				if(x<-6){
					transform.position=new Vector3(-6,transform.position.y,0);
				}
				
			}
			if (toquepatadabajo&&!patadaabajo) {
				animacion.SetBool ("patada2", true);
				patadaabajo=true;
			}
			// Blocking sets cubrio on every frame the button is held, which keeps the damage
			// checks in Update skipped until the reset.
			if (toquebloquear) {
				animacion.SetBool ("cubrir", true);
				cubrir=true;
				cubrio=true;
			}
			
			if (toquepuño&&!golpe) {
				animacion.SetBool ("puño", true);
				golpe=true;
			}
			if (toqueataque&&!golpe) {
				animacion.SetBool ("especial", true);
				golpe=true;
				especial=true;
			}
			
			// Spawns the projectile 2 units ahead and 3 up and pushes it right with a force of
			// 500; kameja1 allows one shot per reset window.
			if (toquepoder&&!kameja1) {
				animacion.SetBool ("kameja", true);
				kameja1=true;
				kameja=true;
				
				poder1 = (GameObject) Instantiate (poderk,new Vector3 (transform.position.x + 2, transform.position.y + 3, 0),poderbase.transform.rotation);
				poder1.rigidbody2D.AddForce(new Vector2(500,0));
			}
			
		}
		
		
	}
}
