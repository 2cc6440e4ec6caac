/*
 * Drives a computer-controlled fighter each frame. It pins the fighter to a fixed height, rolls
 * Random.value to choose guards, jumps, close-range moves and projectiles, and subtracts damage
 * when flags on controles5 report the player's actions. Health lives in vida and is copied to
 * vidaenemy.cadena after every loss. The static fields x, y, salto, cubrio and ataque expose this
 * fighter's state to other scripts. Three timers clear short-lived state: Tiempo1 removes the hit
 * effect, Tiempo2 drops the guard and attack flags, and Tiempo resets the animator booleans. At
 * zero health it plays the dizzy animation, sets controles5.victoria and loads scene 9 after five
 * seconds.
 */
using UnityEngine;

public class enemy5 : MonoBehaviour {


	private Animator animacion;
	/// <summary>
	/// Set in Start to the scene object named robot1; its x is the reference for every distance
	/// check in Update.
	/// </summary>
	private GameObject positionenemy;
	/// <summary>
	/// The current hit-effect instance; golpeefecto and golpedestruido record whether it exists, so
	/// only one is alive at a time.
	/// </summary>
	private GameObject golper;
	private GameObject podert1;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	private bool golpedestruido=true;
	/// <summary>
	/// Static, so one value is shared by every script that reads it. It holds the x recorded on the
	/// previous frame, which the limit check at the top of Update compares against.
	/// </summary>
	public static float x=0;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	private float Tiempo1;
	private float Tiempo3;
	private bool golpeefecto;
	public static bool golpeadopoder;
	private float accion;
	public static bool salto;
	public static bool cubrio;
	private float accion2;
	private float accion3;
	private float accion4;
	private float Tiempo2;
	public static bool ataque;
	private bool adelante;
	/// <summary>
	/// Starts true, so no projectile can be fired until the one-second reset in Update first clears
	/// it.
	/// </summary>
	private bool kameja=true;
	private bool limite;
	public static bool patadaabajo;
	/// <summary>
	/// Hit points; Start assigns them again, and every deduction is mirrored to vidaenemy.cadena.
	/// </summary>
	private int vida=10000;
	/// <summary>
	/// This class reads this flag but never writes it; while it is true the fighter skips all
	/// combat and only plays its win pose.
	/// </summary>
	public static bool victoria;


	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator> ();
		positionenemy = GameObject.Find ("robot1");
		vida = 10000;
		animacion.SetBool("nuevo",true);
	}
		
	
	// Update is called once per frame
	void Update () {

		// Height is forced to -0.31 before any other step, so x is the only axis that moves.
		transform.position = new Vector3 (transform.position.x,-0.31f,0);

		if (vida > 0) {
			if (!victoria) {

				// limite
				if (x < xg) {
					// Uses x and xg stored on the previous frame, which are both 0 on the first
					// frame, so the check starts false. While limite is set, forward walking
					// further down is blocked.
					limite = true;
					animacion.SetBool ("camina", false);
				} else {
					limite = false;
				}

				// limite
				if (x < xg) {
					// Standing left of the opponent pushes this fighter 4 units to the right.
					transform.position = new Vector3 (transform.position.x + 4, -0.31f, 0);
					limite = true;
				}


				// accion de kameja
				if (controles5.kameja) {
					// A roll below 0.2 guards, 0.2 to 0.4 jumps, and 0.4 to 0.6 fires a projectile
					// if none is pending. Only these branches clear controles5.kameja, so a roll
					// of 0.6 or more, or exactly 0.2 or 0.4, leaves it set, and it is rolled again
					// next frame.
					accion = Random.value;
					if (accion < 0.2f) {
						animacion.SetBool ("cubrir", true);
						cubrio = true;
						controles5.kameja = false;
					}
					if (accion > 0.2f && accion < 0.4f) {
						animacion.SetBool ("brinca", true);
						salto = true;
						controles5.kameja = false;
					}
					if (accion > 0.4f && accion < 0.6f && !kameja) {
						animacion.SetBool ("kameja", true);
						kameja = true;
						// Spawns 1 unit left of and 2 units above the fighter, then a force of
						// -500 sends it left.
						podert1 = Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 2, 0), podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));
						controles5.kameja = false;
					}
				
				}


				// golpe de poder
				if (golpeadopoder) {
					// The flag is consumed once: the fighter is knocked 4 units right and loses
					// 20.
					golpeadopoder = false;
					animacion.SetBool ("golpeado2", true);
					transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
					vida = vida - 20;
					vidaenemy.cadena = vida;
				}

				// timepo para que no se repita el golpe
				Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
				// Every half second the hit effect spawned in the blow section is destroyed, which
				// allows the next blow to create a new one.
				if (Tiempo1 > 0.5f) {
					if (!golpedestruido) {
						Destroy (golper);
						golpedestruido = true;
						golpeefecto = false;
					}
					Tiempo1 = 0;
				}

				// tiempo de cubrir y ataque de enemigo
				Tiempo2 = Tiempo2 + 1 * Time.deltaTime;
				// Guard and attack flags drop once Tiempo2 reaches 0.5 s, so a guard lasts about
				// half a second.
				if (Tiempo2 >= 0.5f && Tiempo2 < 2) {
					cubrio = false ;
					ataque = false;
					Tiempo2 = 0;
				}


				// timepo de brincar
				Tiempo = Tiempo + 1 * Time.deltaTime;
				// Once a second every move boolean on the Animator is cleared and kameja, salto
				// and adelante reset. This re-enables walking and allows the next projectile.
				if (Tiempo >= 1 && Tiempo < 2) {
					animacion.SetBool ("ataque", false);
					animacion.SetBool ("noquedado", false);
					animacion.SetBool ("golpeado2", false);
					animacion.SetBool ("brinca", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("kameja", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("patadaabajo2", false);
					animacion.SetBool ("puñoarriba", false);
					animacion.SetBool ("patadaabajo", false);
					animacion.SetBool ("atras", false);
					Tiempo = 0;
					kameja = false;
					salto = false;
					adelante = false;


				}
				// x and y are published before the clamp below, so x can read above 6 for one
				// frame.
				x = transform.position.x;
				y = transform.position.y;

				if (x > 6) {
					transform.position = new Vector3 (6, transform.position.y, 0);
				}
				// dx is how far this fighter stands to the right of the opponent. Below 4 it
				// fights, above 4 it moves, and at exactly 4 neither section runs.
				xg = positionenemy.transform.position.x;
				dx = x - xg;

				// ataque de enemigo
				if (dx < 4f) {
					// accion2 below 0.4 guards, 0.4 to 0.6 picks a move with accion3, and 0.6 or
					// more does nothing. For example, accion2 0.5 with accion3 0.25 sets
					// patadaabajo2, ataque and controles5.golpesimple. especial and patadaabajo
					// set controles5.caido instead, 0.6 to 0.8 resets everything, and above 0.9
					// nothing happens.
					if (!controles5.especial) {
						accion2 = Random.value;
						if (accion2 < 0.4f) {
							animacion.SetBool ("cubrir", true);
							cubrio = true;
						}
						if (accion2 > 0.4f && accion2 < 0.6f) {
							accion3 = Random.value;
							if (accion3 <= 0.1) {
								animacion.SetBool ("ataque", true);
								ataque = true;
								controles5.golpesimple = true;

							}
							if (accion3 > 0.1 && accion3 <= 0.2) {
								animacion.SetBool ("especial", true);
								controles5.caido = true;
							}
							if (accion3 > 0.2 && accion3 <= 0.3) {
								animacion.SetBool ("patadaabajo2", true);
								ataque = true;
								controles5.golpesimple = true;
							}
							if (accion3 > 0.3 && accion3 <= 0.4) {
								animacion.SetBool ("puñoarriba", true);
								ataque = true;
								controles5.golpesimple = true;
							}
							if (accion3 > 0.4 && accion3 <= 0.5) {
								animacion.SetBool ("patadaabajo", true);
								controles5.caido = true;
							}
							if (accion3 > 0.5 && accion3 <= 0.6) {
								animacion.SetBool ("cubrir", true);
								cubrio = true;
							}
							if (accion3 > 0.6 && accion3 <= 0.8) {
								animacion.SetBool ("ataque", false);
								animacion.SetBool ("noquedado", false);
								animacion.SetBool ("golpeado2", false);
								animacion.SetBool ("brinca", false);
								animacion.SetBool ("cubrir", false);
								animacion.SetBool ("kameja", false);
								animacion.SetBool ("especial", false);
								animacion.SetBool ("patadaabajo2", false);
								animacion.SetBool ("puñoarriba", false);
								animacion.SetBool ("patadaabajo", false);
								animacion.SetBool ("atras", false);
								salto = false;
								cubrio = false;
								kameja = false;
								ataque = false;
								adelante = false;

							}
							if (accion3 > 0.8 && accion3 <= 0.9) {
								animacion.SetBool ("cubrir", true);
								cubrio = true;
							}

						}
					}
					else {
						// Repeats each frame that controles5.especial stays set; this class clears
						// it only in the blow section below.
						animacion.SetBool ("atras", true);
						transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);

					}
				}

				// movimiento dentro de la pantalla
				if (dx > 4f) {
					// Below 0.2 walks forward unless a projectile is out or limite is set. 0.2 to
					// 0.6 stops walking. 0.6 to 0.9 fires a projectile unless one is out or the
					// fighter is walking.
					accion4 = Random.value;
					if (accion4 < 0.2f && !kameja && !limite) {
						animacion.SetBool ("camina", true);
						adelante = true;
					}

					if (accion4 >= 0.2f && accion4 < 0.6f) {
						animacion.SetBool ("camina", false);
						animacion.SetBool ("kameja", false);
					}

					if (accion4 >= 0.6f && accion4 <= 0.9f && !kameja && !adelante) {
						animacion.SetBool ("kameja", true);
						kameja = true;
						podert1 = Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 2, 0), podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));

					}
				}

				// golpes al enemigo
				if (dx < 4f && controles5.golpe) {
					// controles5.golpe is not cleared here, so this runs every frame it stays
					// true. accion2 is rolled again, and a result below 0.5 guards before the
					// damage check, so an unguarded hit costs 10 and a pending special costs
					// another 20.
					accion2 = Random.value;

					if (controles5.especial) {
						animacion.SetBool ("atras", true);
						controles5.especial = false;
						vida = vida - 20;
						vidaenemy.cadena = vida;
					}

					if (accion2 < 0.5f) {
						animacion.SetBool ("cubrir", true);
						cubrio=true;
					}

					if (!cubrio) {
						animacion.SetBool ("golpeado2", true);
						vida = vida - 10;
						vidaenemy.cadena = vida; 
					}

					// Placed at z -4, off the z 0 plane the fighters are held to.
					if (!golpeefecto) {
						golper = Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4), golpebase.transform.rotation) as GameObject;
						golpeefecto = true;
						golpedestruido = false;

					}


				}

				// golpe patadaabajo
				if (dx < 4f && controles5.patadaabajo && !cubrio) {
					// Costs 60 per frame while controles5.patadaabajo stays true and no guard is
					// up.
					animacion.SetBool ("noquedado", true);
					vida = vida - 60;
					vidaenemy.cadena = vida;
				
				}
					
			} else {
				// heroe derrotado
				animacion.SetBool ("ataque", false);
				animacion.SetBool ("noquedado", false);
				animacion.SetBool ("golpeado2", false);
				animacion.SetBool ("brinca", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("kameja", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("patadaabajo2", false);
				animacion.SetBool ("puñoarriba", false);
				animacion.SetBool ("patadaabajo", false);
				animacion.SetBool ("atras", false);
				animacion.SetBool("win",true);
			}
		} else {
			// enemigo derrotado
			animacion.SetBool ("ataque", false);
			animacion.SetBool ("noquedado", false);
			animacion.SetBool ("golpeado2", false);
			animacion.SetBool ("brinca", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("patadaabajo2", false);
			animacion.SetBool ("puñoarriba", false);
			animacion.SetBool ("patadaabajo", false);
			animacion.SetBool ("atras", false);
			animacion.SetBool ("mareado", true);
			// Set on every frame while defeated. Tiempo3 counts to 5 seconds, then
			// Application.LoadLevel switches to build index 9.
			controles5.victoria = true;
			Tiempo3 = Tiempo3 + 1* Time.deltaTime;
			if (Tiempo3 > 5) {
				Application.LoadLevel (9);
			}
		}
	}
}
