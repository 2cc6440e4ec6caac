/*
 * Drives the player fighter from on-screen touch buttons and publishes its state in static fields
 * that hit zones such as ballac read and write. While life remains and there is no victory, Update
 * records x and y, keeps the fighter left of the Troll, reads input, applies pending damage flags
 * and, about once a second, clears every animation and action flag. On victory it shows the win
 * animation. At zero life it plays the dizzy animation, sets enemy.victoria and loads another
 * scene after five seconds.
 */
using UnityEngine;

public class controles : MonoBehaviour {

	private GameObject positionenemy;
	private GameObject poder1;
	 /// <summary>
	 /// y and x are written each frame while fighting; ballac reads them to place its hit zone two
	 /// units above the fighter.
	 /// </summary>
	 static public float y;
	private float xg;
	private float dx;
	private float Tiempo;
	public GameObject egolper;
	public GameObject egolperbase;
	private GameObject egolpe;
	public GameObject balla;
	//movimiento
	public GameObject botoncubrir;
	public GameObject botoncaminar;
	public GameObject botonsaltar;
	public GameObject botonatras;
	public GameObject bpatadaabajo;
	
	//ataques y defensa
	public GameObject botonbloquear;
	public GameObject botonpuño;
	public GameObject botonataquee;
	public GameObject botonpoder;
	
	public GameObject poderk;
	public GameObject poderbase;
	
	
	
	private BoxCollider2D presionocubrir;
	private BoxCollider2D presionocaminar;
	private BoxCollider2D presionosaltar;
	private BoxCollider2D presionoatras;
	private BoxCollider2D presionopatadabajo;
	private BoxCollider2D presionobloquear;
	private BoxCollider2D presionopuño;
	private BoxCollider2D presionoataquee;
	private BoxCollider2D presionopoder;
	/// <summary>
	/// golpe is one gate shared by the cubrir, puño and ataquee buttons, so only one of those moves
	/// starts per reset cycle.
	/// </summary>
	static public bool golpe;
	static public bool patadaabajo;
	private Animator animacion;
	private bool cubrir;
	static public bool salto;
	/// <summary>
	/// cubrio is set by the block button. While it is true, Update skips every damage branch, and
	/// ballac destroys incoming shots without a hit.
	/// </summary>
	static public bool cubrio;
	static public bool especial;
	static public bool golpeadopoder;
	static public bool kameja;
	static public bool caido;
	static public bool victoria;
	private float Tiempo3;
	static public bool golpesimple;
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
	/// <summary>
	/// Life starts at 1000 and drops by 3 for a power hit, 6 for a knockdown and 1 for a simple
	/// hit, each copied to vidacontroles.cadena; for example, one power hit and one knockdown leave
	/// 1000 - 3 - 6 = 991.
	/// </summary>
	private int vida = 1000;
	/// <summary>
	/// kameja1 blocks a second power shot until the once-a-second reset clears it, or until
	/// barreras clears it when a poderr clone reaches it.
	/// </summary>
	static public bool kameja1;

	static public float x=0;
	// Use this for initialization
	void Start () {
		vida = 1000;
		
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		presionosaltar = botonsaltar.GetComponent<BoxCollider2D> ();
		presionoatras = botonatras.GetComponent<BoxCollider2D> ();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D> ();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D> ();
		presionopuño = botonpuño.GetComponent<BoxCollider2D> ();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D> ();
		presionopoder = botonpoder.GetComponent<BoxCollider2D> ();
		positionenemy = GameObject.Find("Troll");
	
		animacion = GetComponent<Animator> ();
		animacion.SetBool ("nuevo", true);
	}
	
	// Update is called once per frame
	void Update () {


		Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
		
		// Every half second a live knockdown effect is destroyed and golpeefecto cleared so the
		// next knockdown can spawn one; this counter runs even after death or victory.
		if(Tiempo1 > 0.5f){
			
			if(golpedestruido == false){
				
				Destroy (egolpe);
				golpedestruido = true;
				golpeefecto = false;
			}
			
			Tiempo1 = 0;
		}

	

		if (vida>0) {

						if(victoria == false){

			x = transform.position.x;
						y = transform.position.y;
	
				xg = positionenemy.transform.position.x;
				dx = xg - x;

				// Pushes the fighter back 0.5 while it is within half a unit of the Troll or past
				// it; for example, with the Troll at 3 and x at 2.7, 2.7 > 2.5 moves the fighter
				// to 2.2.
				if(x > xg-0.5f){
					transform.position = new Vector3 (transform.position.x - 0.5f, transform.position.y, 0);
				}
		
				
				
				if (x < -6) {
					transform.position = new Vector3(-5, transform.position.y,0);
				}
				tocandopantalla ();





						// While cubrio holds these branches are skipped, so a pending flag waits
						// until either the block ends or the reset clears both.
						if (golpeadopoder == true && cubrio == false) {
								animacion.SetBool ("golpeado2", true);
								
								golpeadopoder = false;
								vida = vida - 3;
								vidacontroles.cadena = vida;
						}


						if (caido == true && cubrio == false) {
								animacion.SetBool ("noquedado", true);
								
								vida = vida - 6;
								vidacontroles.cadena = vida;
								caido = false;
				
								// Only one knockdown effect exists at a time; it is placed two
								// units above the fighter at z -4.
								if(golpeefecto == false){
					
									egolpe = Instantiate(egolper, new Vector3(transform.position.x, transform.position.y+2, -4), egolperbase.transform.rotation) as GameObject;
									golpeefecto = true;
									golpedestruido = false;
								}
						}

						if (golpesimple == true && cubrio == false) {
						
								animacion.SetBool ("golpeado2", true);
						
								vida = vida - 1;
								vidacontroles.cadena = vida;
								caido = false;
								golpesimple = false;
						}


						// Tiempo advances only while fighting. Crossing one second ends every
						// move, releases the golpe, patadaabajo and kameja1 gates, and drops hit
						// flags that were not consumed.
						Tiempo = Tiempo + 1 * Time.deltaTime;
						if(Tiempo >= 1 && Tiempo < 2)
						{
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
							
								Tiempo = 0;
								golpe=false;
								patadaabajo=false;
								cubrir = false;
								kameja1 = false;
								especial = false;
								cubrio = false;
								salto = false;
								golpesimple = false;
								golpeadopoder = false;
								caido = false;
					
						}

						}else{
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
					animacion.SetBool("mareado",true);
					enemy.victoria = true;
					
					Tiempo3 = Tiempo3 + 1 * Time.deltaTime;
					if(Tiempo3 > 5)
					{
					Application.LoadLevel(8);
					
				}
				}
				
		
	}

	/// <summary>
	/// Counts touches that are not ended or canceled. If any are active, or the mouse was pressed
	/// this frame, the single Input.mousePosition point is converted to world space and tested
	/// against every button, so overlapping buttons can all fire in one frame.
	/// </summary>
	public void tocandopantalla(){

		int N = 0;
		foreach (Touch t in Input.touches) {
			if(t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
			{
				N++;
			}
		}

		if (N > 0 || Input.GetMouseButtonDown(0)) {
			
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			bool presionobotoncubrir = presionocubrir.OverlapPoint(touchPos);
			bool presionobotoncaminar = presionocaminar.OverlapPoint(touchPos);
			bool presionobotonsaltar = presionosaltar.OverlapPoint(touchPos);
			bool presionobotonatras = presionoatras.OverlapPoint(touchPos);
			bool presionobotonpatadabajo = presionopatadabajo.OverlapPoint(touchPos);
			bool presionobotonbloquear = presionobloquear.OverlapPoint(touchPos);
			bool presionobotonpuño = presionopuño.OverlapPoint(touchPos);
			bool presionobotonataquee = presionoataquee.OverlapPoint(touchPos);
			bool presionobotonpoder = presionopoder.OverlapPoint(touchPos);


			
			// The cubrir button plays the ataque animation and takes the golpe gate; it does not
			// set cubrio.
			if (presionobotoncubrir == true && golpe == false) {
				animacion.SetBool ("ataque", true);
				golpe=true;
			}

			
			if (presionobotoncaminar == true) {
				animacion.SetBool ("camina", true);
				
			} 
			
			
			
			if (presionobotonsaltar == true) {
				animacion.SetBool ("brinca", true);
				salto=true;
			}
			
			if (presionobotonatras == true) {
				animacion.SetBool ("atras", true);
				
				if (x < -6) {
					transform.position = new Vector3(-6, transform.position.y,0);
				}
			}
			
			
			
			
			
			if (presionobotonpatadabajo == true && patadaabajo == false) {
				animacion.SetBool ("patadaabajo2", true);
				patadaabajo=true;
			}
			
			if (presionobotonbloquear == true) {
				animacion.SetBool ("cubrir", true);
				cubrir=true;
				cubrio = true;
			}
			
			if (presionobotonpuño == true && golpe == false) {
				animacion.SetBool ("puñoarriba", true);
				golpe=true;
			}
			
			
			if (presionobotonataquee == true && golpe == false) {
				animacion.SetBool ("especial", true);
				golpe = true;
				especial = true;
				
			}
			
			
			



			// The shot clone spawns at x+2, y+2 with poderbase's rotation and receives a single
			// 500 force along +x.
			if(presionobotonpoder == true && kameja1 == false){
				animacion.SetBool ("kameja", true);
				
				
				
				
				kameja1 = true;
				kameja = true;
				
				poder1 = Instantiate(poderk, new Vector3(transform.position.x+2,transform.position.y+2,0), poderbase.transform.rotation) as GameObject;
				
				poder1.rigidbody2D.AddForce(new Vector2(500, 0));
			}


	
		}

	}
}
