/*
 * Controls a computer-controlled fighter facing the object named robot1. It has more health and
 * stands lower than the other fighters of this kind. Each frame it locks the fighter's height,
 * turns flags from controles7 into guards, jumps, hits and projectiles chosen by Random.value, and
 * deducts damage that it copies to vidaenemy.cadena. Static fields such as x, y, salto, cubrio and
 * ataque make its state visible to other scripts. Half-second and one-second timers clear the hit
 * effect, the guard and attack flags, and the animator booleans. Once vida is gone it shows the
 * dizzy animation, sets controles7.victoria and loads scene 7 after five seconds.
 */
using UnityEngine;

public class enemy7 : MonoBehaviour {


	private Animator animacion;
	/// <summary>
	/// Found by the name robot1 in Start; Update uses its x for the limit and range checks.
	/// </summary>
	private GameObject positionenemy;
	/// <summary>
	/// Holds the single hit-effect instance; golpeefecto prevents a second one until the timer
	/// destroys this one.
	/// </summary>
	private GameObject golper;
	private GameObject podert1;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	private bool golpedestruido=true;
	/// <summary>
	/// Static: one x for all readers, taken from the previous frame when the limit check runs.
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
	/// True from the start, so the first projectile waits for the one-second reset.
	/// </summary>
	private bool kameja=true;
	private bool limite;
	public static bool patadaabajo;
	/// <summary>
	/// The initializer gives 10000, but Start overrides it with 15000, so this fighter has half
	/// again as much health.
	/// </summary>
	private int vida=10000;
	public static bool victoria;


	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator> ();
		positionenemy = GameObject.Find ("robot1");
		// Overrides the field initializer; with 10 per unguarded blow, 15000 takes 1500 such hits.
		vida = 15000;
		animacion.SetBool ("nuevo", true);
	}
		
	
	// Update is called once per frame
	void Update () {
		// Height is fixed at -1.37 instead of -0.31, so only x varies.
		transform.position = new Vector3 (transform.position.x,-1.37f, 0);
		if (vida > 0) {
			if (!victoria) {

				// limite
				if (x < xg) {
					// Uses last frame's x and xg, both 0 initially, so limite starts false; while
					// set, walking forward is refused.
					limite = true;
					animacion.SetBool ("adelante", false);
				} else {
					limite = false;
				}

				// limite
				if (x < xg) {
					// Being left of the opponent moves the fighter 4 units right.
					transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
					limite = true;
				}


				// accion de kameja
				if (controles7.kameja) {
					// Under 0.2 guards, 0.2 to 0.4 jumps, and 0.4 to 0.6 shoots if no projectile
					// is pending. Any other roll leaves controles7.kameja set for another try next
					// frame.
					accion = Random.value;
					if (accion < 0.2f) {
						animacion.SetBool ("cubrir", true);
						cubrio = true;
						controles7.kameja = false;
					}
					if (accion > 0.2f && accion < 0.4f) {
						animacion.SetBool ("brincar", true);
						salto = true;
						controles7.kameja = false;
					}
					if (accion > 0.4f && accion < 0.6f && !kameja) {
						animacion.SetBool ("kameja", true);
						kameja = true;
						// Created 1 unit left and 2 units above the fighter, then pushed left by a
						// -500 force.
						podert1 = Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 2, 0), podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));
						controles7.kameja = false;
					}
				
				}


				// golpe de poder
				if (golpeadopoder) {
					// Consumed here so one power hit is counted once: 4 units of knockback to the
					// right and 20 damage.
					golpeadopoder = false;
					animacion.SetBool ("golpeado2", true);
					transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
					vida = vida - 20;
					vidaenemy.cadena = vida;
				}

				// timepo para que no se repita el golpe
				Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
				// Each half second the current hit effect is destroyed and golpeefecto is cleared
				// for the next blow.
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
				// Guard and attack flags last about half a second before this resets them.
				if (Tiempo2 >= 0.5f && Tiempo2 < 2) {
					cubrio = false ;
					ataque = false;
					Tiempo2 = 0;
				}


				// timepo de brincar
				Tiempo = Tiempo + 1 * Time.deltaTime;
				// Each second the Animator booleans fall to false and kameja, salto and adelante
				// reset, allowing movement and another projectile.
				if (Tiempo >= 1 && Tiempo < 2) {
					animacion.SetBool ("ataque", false);
					animacion.SetBool ("noqueado", false);
					animacion.SetBool ("golpeado2", false);
					animacion.SetBool ("brincar", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("kameja", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("patada2", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("patada", false);
					animacion.SetBool ("atras", false);
					Tiempo = 0;
					kameja = false;
					salto = false;
					adelante = false;


				}
				// Written before the clamp, so x can exceed 6 for the current frame.
				x = transform.position.x;
				y = transform.position.y;
				if (x > 6) {
					transform.position = new Vector3 (6, transform.position.y, 0);
				}
				// dx is the distance to the opponent's x: under 4 is combat, over 4 is movement,
				// and exactly 4 triggers neither.
				xg = positionenemy.transform.position.x;
				dx = x - xg;

				// ataque de enemigo
				if (dx < 4f) {
					// accion2 under 0.4 guards, and 0.4 to 0.6 draws accion3. For example, accion3
					// 0.45 sets patada and controles7.caido, and 0.15 does the same for especial.
					// 0.6 to 0.8 clears every state and above 0.9 does nothing.
					if (!controles7.especial) {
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
								controles7.golpesimple = true;

							}
							if (accion3 > 0.1 && accion3 <= 0.2) {
								animacion.SetBool ("especial", true);
								controles7.caido = true;
							}
							if (accion3 > 0.2 && accion3 <= 0.3) {
								animacion.SetBool ("patada2", true);
								ataque = true;
								controles7.golpesimple = true;
							}
							if (accion3 > 0.3 && accion3 <= 0.4) {
								animacion.SetBool ("puño", true);
								ataque = true;
								controles7.golpesimple = true;
							}
							if (accion3 > 0.4 && accion3 <= 0.5) {
								animacion.SetBool ("patada", true);
								controles7.caido = true;
							}
							if (accion3 > 0.5 && accion3 <= 0.6) {
								animacion.SetBool ("cubrir", true);
								cubrio = true;
							}
							if (accion3 > 0.6 && accion3 <= 0.8) {
								animacion.SetBool ("ataque", false);
								animacion.SetBool ("noqueado", false);
								animacion.SetBool ("golpeado2", false);
								animacion.SetBool ("brincar", false);
								animacion.SetBool ("cubrir", false);
								animacion.SetBool ("kameja", false);
								animacion.SetBool ("especial", false);
								animacion.SetBool ("patada2", false);
								animacion.SetBool ("puño", false);
								animacion.SetBool ("patada", false);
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
						// Player special while close pushes this fighter back 4 units; the blow
						// below costs the 20.
						animacion.SetBool ("atras", true);
						// Keeps pushing while controles7.especial is true; only the blow section
						// in this class resets it.
						transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);

					}
				}

				// movimiento dentro de la pantalla
				if (dx > 4f) {
					// Under 0.2 advances unless a projectile is out or limite is set. 0.2 to 0.6
					// halts. 0.6 to 0.9 shoots if nothing is out and the fighter is not advancing.
					accion4 = Random.value;
					if (accion4 < 0.2f && !kameja && !limite) {
						animacion.SetBool ("adelante", true);
						adelante = true;
					}

					if (accion4 >= 0.2f && accion4 < 0.6f) {
						animacion.SetBool ("adelante", false);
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
				if (dx < 4f && controles7.golpe) {
					// controles7.golpe is left set, so this repeats each frame. A new roll under
					// 0.5 guards before the damage check; an open hit costs 10 and a pending
					// special 20.
					accion2 = Random.value;

					if (controles7.especial) {
						animacion.SetBool ("atras", true);
						controles7.especial = false;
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

					// Only when no effect exists; it sits at z -4, apart from the fighters' z 0.
					if (!golpeefecto) {
						golper = Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4), golpebase.transform.rotation) as GameObject;
						golpeefecto = true;
						golpedestruido = false;

					}


				}

				// golpe patadaabajo
				if (dx < 4f && controles7.patadaabajo && !cubrio) {
					// Takes 60 per frame that controles7.patadaabajo holds while the fighter is
					// not guarding.
					animacion.SetBool ("noqueado", true);
					vida = vida - 60;
					vidaenemy.cadena = vida;

				}

			} else {
				// heroe derrotado
				animacion.SetBool ("ataque", false);
				animacion.SetBool ("noqueado", false);
				animacion.SetBool ("golpeado2", false);
				animacion.SetBool ("brincar", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("kameja", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("patada2", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("patada", false);
				animacion.SetBool ("atras", false);
				animacion.SetBool ("win", true);
			}
		} else {
			// enemigo derrotado
			animacion.SetBool ("ataque", false);
			animacion.SetBool ("noqueado", false);
			animacion.SetBool ("golpeado2", false);
			animacion.SetBool ("brincar", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("patada2", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("patada", false);
			animacion.SetBool ("atras", false);
			animacion.SetBool ("mareado", true);
			// Set every frame after defeat; once Tiempo3 passes 5 seconds, build index 7 is
			// loaded.
			controles7.victoria = true;
			Tiempo3 = Tiempo3 + 1* Time.deltaTime;
			if (Tiempo3 > 5) {
				Application.LoadLevel (7);
			}
		}
	}
}
