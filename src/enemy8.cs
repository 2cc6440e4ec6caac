/*
 * Drives a computer-controlled fighter each frame: it pins its height, reacts to static flags of
 * controles8, picks random guards, jumps, strikes and projectiles by distance to the object named
 * "Troll", and copies vida to vidaenemy.cadena after each hit. Timers clear its animator bools and
 * flags every half or whole second. At zero vida it sets controles8.victoria and loads scene 7
 * after five seconds; while its own victoria is set it only plays the win animation.
 */
using UnityEngine;

public class enemy8 : MonoBehaviour 
{
	public static float x = 0;	
	public static float y;
	bool golpedestruido = true;
	/// <summary>
	/// Starts true, so no projectile fires before the one-second timer first clears it; each throw
	/// sets it again.
	/// </summary>
	bool kameja = true;
	Animator animacion;
	GameObject positionenemy;
	GameObject golper;
	GameObject podert1;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	float xg;
	float dx;
	float Tiempo;
	float Tiempo1;
	float Tiempo3;
	bool golpeefecto;
	public static bool golpeadopoder;
	float accion;
	public static bool salto;
	public static bool cubrio;
	float accion2; 
	float accion3;
	float accion4;
	float Tiempo2;
	public static bool ataque;
	bool adelante;
	bool limite;
	int vida = 10000;
	public static bool patadaabajo;
	public static bool victoria;

	void Start()
	{
		animacion = GetComponent<Animator> ();
		positionenemy = GameObject.Find ("Troll");
		// Replaces the field initializer of 10000 before the first Update.
		vida = 15000;
		animacion.SetBool ("nuevo", true);
	}
	void Update ()
	{
		// Forces height -1.17 and z 0 every frame, whatever animations or shoves did to the
		// position.
		transform.position = new Vector3 (transform.position.x, -1.17f, 0f);
		if (vida > 0) {
			if (!victoria) {
				
				// x and xg still hold last frame's values here; if this fighter ended up left of
				// Troll, limite blocks walking forward and the next block shoves it 4 units right.
				if (x < xg) {
					limite = true;
					animacion.SetBool ("adelante", false);
				} else {
					limite = false;
				}
				
				if (x < xg) {
					transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
					limite = true;
				}
				
				// Answers controles8.kameja with a roll: under 0.2 guards, 0.2 to 0.4 jumps, 0.4
				// to 0.6 fires back if kameja allows. Only a reaction that happens clears the
				// flag; any other roll, such as 0.7, leaves it set, so the roll repeats next
				// frame.
				if (controles8.kameja) {
					accion = Random.value;
					if (accion < 0.2f) {
						animacion.SetBool ("cubrir", true);
						cubrio = true;
						controles8.kameja = false;
					}
					if (accion > 0.2f && accion < 0.4f) {
						animacion.SetBool ("brincar", true);
						salto = true;
						controles8.kameja = false;
					}
					if (accion > 0.4f && accion < 0.6f && !kameja) {
						animacion.SetBool ("kameja", true);
						kameja = true;
						// Spawns one unit left and two up with podertbase's rotation, pushed
						// toward negative x, the side Troll normally stands on.
						podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 2, 0), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce (new Vector2 (-500, 0f));
						controles8.kameja = false;
					}
				}
				
				// Consumes golpeadopoder once, costing 4 units of knockback and 20 off vida.
				if (golpeadopoder) {
					golpeadopoder = false;
					animacion.SetBool ("golpeado2", true);
					transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
					vida = vida - 20;
					vidaenemy.cadena = vida;
				}
				// About every half second the impact effect is destroyed and golpeefecto cleared,
				// so at most one effect object exists at a time.
				Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
				if (Tiempo1 > 0.5f) {
					if (golpedestruido == false) {
						Destroy (golper);
						golpedestruido = true;
						golpeefecto = false;
					}
					Tiempo1 = 0;
				}
				
				Tiempo2 = Tiempo2 + 1 * Time.deltaTime;
				
				// Guard and attack flags last about half a second before this clears them.
				if (Tiempo2 >= 0.5f && Tiempo2 < 2) {
					cubrio = false;
					ataque = false;
					Tiempo2 = 0;
				}
				
				
				Tiempo = Tiempo + 1 * Time.deltaTime;
				// About once a second the move animations end and kameja, salto and adelante
				// reset, which reopens projectiles and forward walking.
				if (Tiempo >= 1f && Tiempo < 2) {
					animacion.SetBool ("ataque", false);
					animacion.SetBool ("noqueado", false);
					animacion.SetBool ("golpeado2", false);
					animacion.SetBool ("brincar", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("kameja", false);
					//----------------------enemy8--------------------------------------
					animacion.SetBool ("especial", false);
					animacion.SetBool ("patada2", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("patada", false);
					animacion.SetBool ("atras", false);
					//----------------------nuevo--------------------------------------
					Tiempo = 0;
					kameja = false;
					salto = false;
					adelante = false;			
				}
				x = transform.position.x;	
				y = transform.position.y;
		
				if (x > 6) {
					transform.position = new Vector3 (6, transform.position.y, 0);
			
				}
				xg = positionenemy.transform.position.x;
				
				// dx is positive while Troll is on the left; below 4 counts as close range, above
				// 4 as far, and exactly 4 as neither.
				dx = x - xg;
				
					// Rolled every frame, so the odds are per frame: 40 percent guard, 20 percent
					// into the move table. For example, especial fires with 0.2 × 0.1 = 2 percent
					// of close frames.
					if (dx < 4) {
						if (!controles8.especial) {
							accion2 = Random.value;
							if (accion2 < 0.4f) {
								animacion.SetBool ("cubrir", true);
								cubrio = true;
							}
							
							// accion3 picks in tenths: ataque, especial, patada2, puño, patada,
							// then guard; 0.6 to 0.8 resets every move and flag, 0.8 to 0.9
							// guards, above 0.9 nothing. especial and patada set controles8.caido,
							// the other strikes controles8.golpesimple.
							if (accion2 > 0.4f && accion2 < 0.6f) {
								accion3 = Random.value;
								if (accion3 <= 0.1) {
									animacion.SetBool ("ataque", true);
									ataque = true;
									controles8.golpesimple = true;
								}
								
						
								//----------------------enemy8--------------------------------------
								if (accion3 > 0.1 && accion3 <= 0.2) {
									animacion.SetBool ("especial", true);
									controles8.caido = true;
								}
								
								if (accion3 > 0.2 && accion3 <= 0.3) {
									animacion.SetBool ("patada2", true);
									ataque = true;
									controles8.golpesimple = true;
								}
								if (accion3 > 0.3 && accion3 <= 0.4) {
									animacion.SetBool ("puño", true);
									ataque = true;
									controles8.golpesimple = true;
								}
								if (accion3 > 0.4 && accion3 <= 0.5) {
									animacion.SetBool ("patada", true);
									controles8.caido = true;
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
									//----------------------enemy8--------------------------------------
									animacion.SetBool ("especial", false);
									animacion.SetBool ("patada2", false);
									animacion.SetBool ("puño", false);
									animacion.SetBool ("patada", false);
									animacion.SetBool ("atras", false);
									//----------------------nuevo--------------------------------------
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
						} else {
							// A special from the opponent knocks this fighter back 4 units; the
							// blow below consumes the flag.
							animacion.SetBool ("atras", true);
							transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
						}
					}
					
					// At range: under 0.2 walks forward unless a projectile is out or limite
					// holds; 0.6 to 0.9 throws if allowed and not walking; the band between only
					// clears both animations.
					if (dx > 4) {
						accion4 = Random.value;
						if (accion4 < 0.2f && kameja == false && limite == false) {
							animacion.SetBool ("adelante", true);
							adelante = true;
						}
						if (accion4 >= 0.2f && accion4 < 0.6f) {
							animacion.SetBool ("adelante", false);
							animacion.SetBool ("kameja", false);
						}
						if (accion4 >= 0.6f && accion4 <= 0.9f && kameja == false && adelante == false) {
							animacion.SetBool ("kameja", true);
							kameja = true;
							podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 2, 0), podertbase.transform.rotation);
							podert1.rigidbody2D.AddForce (new Vector2 (-500, 0f));
						} 
					}
						
					
					
					// Runs each frame controles8.golpe holds at close range: a pending
					// controles8.especial costs 20 and is cleared, then a 50 percent roll guards,
					// and only an unguarded frame costs 10. A guard still set from earlier in the
					// half second also blocks it.
					if (dx < 4 && controles8.golpe) {
						accion2 = Random.value;
						//----------------------enemy8--------------------------------------
						if (controles8.especial) {
							animacion.SetBool ("atras", true);
							controles8.especial = false;
							vida = vida - 20;
							vidaenemy.cadena = vida;
						}
						//----------------------nuevo--------------------------------------
						if (accion2 < 0.5f) {
							animacion.SetBool ("cubrir", true);
							cubrio = true;
						}
						if (cubrio == false) {
							animacion.SetBool ("golpeado2", true);
							vida = vida - 10;
							vidaenemy.cadena = vida;
						}

						// Spawns the impact effect two units up at z -4 unless one is alive; the
						// half-second timer removes it.
						if (golpeefecto == false) {
							golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4), golpebase.transform.rotation);
							golpeefecto = true;
							golpedestruido = false;
						}
					}
					// An unguarded controles8.patadaabajo costs 60 on each frame it holds.
					if (dx < 4 && controles8.patadaabajo && cubrio == false) {
						animacion.SetBool ("noqueado", true);
						vida = vida - 60;
						vidaenemy.cadena = vida;
					}
			} else {
				// With victoria set, only the win animation plays; moves, timers and hits stop.
				animacion.SetBool ("ataque", false);
				animacion.SetBool ("noqueado", false);
				animacion.SetBool ("golpeado2", false);
				animacion.SetBool ("brincar", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("kameja", false);
				//----------------------enemy8--------------------------------------
				animacion.SetBool ("especial", false);
				animacion.SetBool ("patada2", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("patada", false);
				animacion.SetBool ("atras", false);
				//----------------------nuevo--------------------------------------
				animacion.SetBool ("win",true);
				
			}
		} else {
			// At zero vida the moves end for the dizzy animation; Tiempo3 advances only here, so
			// scene 7 loads five seconds later.
			animacion.SetBool ("ataque", false);
			animacion.SetBool ("noqueado", false);
			animacion.SetBool ("golpeado2", false);
			animacion.SetBool ("brincar", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("kameja", false);
			//----------------------enemy8--------------------------------------
			animacion.SetBool ("especial", false);
			animacion.SetBool ("patada2", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("patada", false);
			animacion.SetBool ("atras", false);
			//----------------------nuevo--------------------------------------
			animacion.SetBool ("mareado", true);
			controles8.victoria = true;
			Tiempo3 = Tiempo3 + 1 * Time.deltaTime;
			if (Tiempo3 > 5) {
				Application.LoadLevel(7);
			}
			
		}
	}
}
