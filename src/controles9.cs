/*
 * Runs a touch-controlled player fighter: Update holds it to the left of the robot2 object, reads
 * the on-screen buttons through tocandopantalla, applies damage that other scripts request through
 * static flags, and resets its animation state every second. Input raises the public statics
 * golpe, especial, salto and kameja, while golpesimple, caido and golpeadopoder arrive from
 * outside and cost 1, 6 and 3 life. Start caches the button colliders, the Animator and the
 * opponent before Update uses them. Zero life shows the dazed state, sets enemy9.victoria and
 * loads scene 8 five seconds later.
 */
using UnityEngine;

public class controles9 : MonoBehaviour {
	
	GameObject positionenemy;
	private GameObject poder1;

	/// <summary>
	/// Start replaces this with 1000, so the fighter plays with 1000 life.
	/// </summary>
	private int vida = 2000;
	/// <summary>
	/// Position mirrors that other scripts can read; Update writes them only while the fighter has
	/// life and victoria is false.
	/// </summary>
	public static float y;

	
	public static float x=0;
	private float xg;
	private float dx;
	
	private float Tiempo;
	
	/// <summary>
	/// Hit-effect prefab and a template object whose rotation the spawned effect takes.
	/// </summary>
	public GameObject egolper,egolperbase;
	private GameObject egolpe;
	
	public GameObject balla;

	//personaje
	public GameObject botoncubrir,botoncaminar,botonsaltar,botonatras,bpatadaabajo,botonbloquear,botonpuño,botonataquee,botonpoder;
	public GameObject poderk, poderbase;
	private BoxCollider2D presionocubrir,presionocaminar,presionosaltar,presionoatras,presionopatadabajo,presionobloquear,presionopuño,presionoataquee,presionopoder;
	/// <summary>
	/// Attack lock shared by the ataque, puñoarriba and especial buttons; it is released only by
	/// the one-second reset.
	/// </summary>
	public static bool golpe= false;
	public static bool patadaabajo= false;
	private Animator animacion;
	private bool cubrir=false;
	public static bool salto= false;
	public static bool cubrio= false;
	public static bool especial=false;
	public static bool golpeadopoder=false;
	public static bool kameja=false;
	public static bool caido=false;
	public static bool victoria=false;
	private float Tiempo3;
	public static bool golpesimple=false;
	/// <summary>
	/// Together these make the hit effect spawn once, then be destroyed once by the half-second
	/// timer before another can appear.
	/// </summary>
	private bool golpeefecto=false;
	private bool golpedestruido=false;
	private float Tiempo1;
	/// <summary>
	/// Gate for the projectile button, cleared by the reset; kameja is also raised on firing and is
	/// never lowered in this class.
	/// </summary>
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
		// Requires an active object named robot2; its x position is read every frame to keep
		// distance.
		positionenemy =GameObject.Find("robot2");
		animacion =GetComponent<Animator>();
		animacion.SetBool ("nuevo", true);
		
	}
	
	// Update is called once per frame
	void Update () {

		// This timer runs before the life check, so a pending hit effect is still removed after
		// victory or defeat.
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
				// When the fighter drifts within 0.5 of the opponent it steps back half a unit;
				// with xg = 1 and x = 0.8, 0.8 > 0.5, so x becomes 0.3.
				if(x>(xg-0.5f)){
					transform.position=new Vector3(transform.position.x-0.5f,transform.position.y,0);
				}
				if(x<-6){
					transform.position=new Vector3(-5,transform.position.y,0);
				}
				tocandopantalla ();
				// Each damage flag is skipped while cubrio is true; golpeadopoder and golpesimple
				// are consumed when applied, and caido is cleared when the knockdown is applied.
				if (golpeadopoder&&!cubrio) {
					animacion.SetBool ("golpeado2", true);
					golpeadopoder=false;
					vida=vida-3;
					vidacontroles.cadena=vida;
					
				}
				// The knockdown effect appears 2 units above the fighter at z = -4, and only if no
				// effect is already live.
				if (caido&&!cubrio) {
					animacion.SetBool ("noquedado", true);
					vida=vida-6;
					vidacontroles.cadena=vida;
					caido=false;
					if(!golpeefecto){
						egolpe = (GameObject) Instantiate (egolper,new Vector3 (transform.position.x, (transform.position.y + 2f),-4f),egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
					
				}
				if (golpesimple&&!cubrio) {
					animacion.SetBool ("golpeado2", true);
					vida=vida-1;
					vidacontroles.cadena=vida;
					caido=false;
					golpesimple=false;
				}
				
				// Every second this clears all action bools on the Animator and all static action
				// and damage flags, unlocking attacks and the projectile again.
				Tiempo=Tiempo+1f*Time.deltaTime;
				if (Tiempo >= 1f && Tiempo < 2f) {
					
					animacion.SetBool ("ataque", false);
					animacion.SetBool ("evento", false);
					animacion.SetBool ("camina", false);
					animacion.SetBool ("brinca", false);
					animacion.SetBool ("atras", false);
					animacion.SetBool ("patadaabajo2", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("puñoarriba", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("kameja", false);
					animacion.SetBool ("golpeado2", false);
					animacion.SetBool ("noquedado", false);
					
					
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
				animacion.SetBool ("camina", false);
				animacion.SetBool ("brinca", false);
				animacion.SetBool ("atras", false);
				animacion.SetBool ("patadaabajo2", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("puñoarriba", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("kameja", false);
				animacion.SetBool ("golpeado2", false);
				animacion.SetBool ("noquedado", false);
				
				animacion.SetBool ("win", true);
			}
		}else{
			// Defeat branch: no input or damage is processed here, only the dazed animation and
			// the countdown.
			animacion.SetBool ("ataque", false);
			animacion.SetBool ("evento", false);
			animacion.SetBool ("camina", false);
			animacion.SetBool ("brinca", false);
			animacion.SetBool ("atras", false);
			animacion.SetBool ("patadaabajo2", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("puñoarriba", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("golpeado2", false);
			animacion.SetBool ("noquedado", false);
			animacion.SetBool ("mareado", true);
			enemy9.victoria=true;
			// After 5 seconds in this branch, scene index 8 is loaded.
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(8);			
			}
			
		}
		
	}
	
	/// <summary>
	/// Maps the current pointer position onto the nine button colliders and triggers the matching
	/// actions.
	/// </summary>
	public void tocandopantalla(){
		
		int contar = 0;
		
		//contando el numero de toques que hay en la pantalla 
		foreach (var toque in Input.touches) { 
			// Touches that are Ended or Canceled are not counted, so this is the number of fingers
			// still down.
			if (toque.phase != TouchPhase.Canceled && toque.phase != TouchPhase.Ended) {
				contar++;
			}
		}
		
		// A held touch triggers on every frame, but a mouse click only on its press frame.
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
			
			if (toqueMoverse) {
				animacion.SetBool ("camina", true);
			}
			
			if (toquesaltar) {
				animacion.SetBool ("brinca", true);
				salto=true;
			}
			
			// Stepping back only clamps the fighter at -6 here; any movement has to come from
			// elsewhere.
			if (toqueatras) {
				animacion.SetBool ("atras", true);
				if(x<-6){
					transform.position=new Vector3(-6,transform.position.y,0);
				}
				
			}
			// patadaabajo locks the low kick until the one-second reset.
			if (toquepatadabajo&&!patadaabajo) {
				animacion.SetBool ("patadaabajo2", true);
				patadaabajo=true;
			}
			if (toquebloquear) {
				animacion.SetBool ("cubrir", true);
				cubrir=true;
				cubrio=true;
			}
			
			if (toquepuño&&!golpe) {
				animacion.SetBool ("puñoarriba", true);
				golpe=true;
			}
			if (toqueataque&&!golpe) {
				animacion.SetBool ("especial", true);
				golpe=true;
				especial=true;
			}
			
			// The projectile spawns 2 units right and 2 up and gets a force of 500 to the right;
			// only one can be fired per reset window.
			if (toquepoder&&!kameja1) {
				animacion.SetBool ("kameja", true);
				kameja1=true;
				kameja=true;
				
				poder1 = (GameObject) Instantiate (poderk,new Vector3 (transform.position.x + 2, transform.position.y + 2, 0),poderbase.transform.rotation);
				poder1.rigidbody2D.AddForce(new Vector2(500,0));
			}
			
		}
		
		
	}
}
