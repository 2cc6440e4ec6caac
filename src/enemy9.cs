/*
 * Runs the enemy8 fighter logic against the object named "samuzai", pinned at height -1.18 and
 * reading controles9 flags instead. Each frame it reacts to those flags, rolls random guards,
 * jumps, strikes and projectiles by distance, and mirrors vida into vidaenemy.cadena on every hit.
 * Half-second and one-second timers end moves and guards. When vida runs out it sets
 * controles9.victoria and loads scene 7 after five seconds; while its own victoria is set it only
 * plays the win animation.
 */
using UnityEngine;

public class enemy9 : MonoBehaviour 
{
	public static float x = 0;	
	public static float y;
	bool golpedestruido = true;
	/// <summary>
	/// True at start, which holds off the first projectile until the one-second reset; every throw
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
		positionenemy = GameObject.Find ("samuzai");
		// Start raises vida to 15000, replacing the 10000 initializer.
		vida = 15000;
		animacion.SetBool ("nuevo", true);
	}
	void Update ()
	{
		// Height -1.18 and z 0 are forced each frame over animation and shoves.
		transform.position = new Vector3 (transform.position.x, -1.18f, 0f);
		if (vida > 0) {
			if(!victoria){
				
				// These comparisons use last frame's x and xg; crossing to the left of samuzai
				// sets limite, which stops forward walking, and shoves this fighter 4 units right.
				if (x < xg) {
					limite = true;
					animacion.SetBool ("adelante", false);
				} else {
					limite = false;
				}
				
				if (x < xg) {
					transform.position = new Vector3 (transform.position.x+4, transform.position.y, 0);
					limite = true;
				}
				
				// Reacts to controles9.kameja with a roll: below 0.2 guard, 0.2 to 0.4 jump, 0.4
				// to 0.6 a counter-projectile when kameja allows. The flag is cleared only by a
				// reaction; any other roll leaves it for next frame's roll.
				if(controles9.kameja){
					accion = Random.value;
					if (accion<0.2f) {
						animacion.SetBool ("cubrir", true);
						cubrio=true;
						controles9.kameja=false;
					}
					if (accion>0.2f && accion<0.4f) {
						animacion.SetBool ("brincar", true);
						salto=true;
						controles9.kameja=false;
					}
					if (accion>0.4f && accion<0.6f && !kameja) {
						animacion.SetBool ("kameja", true);
						kameja=true;
						// The projectile appears one unit left and two above, uses podertbase's
						// rotation, and gets a push of -500 along x.
						podert1=(GameObject)Instantiate (podert, new Vector3 (transform.position.x -1, transform.position.y + 2, 0), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500,0f));
						controles9.kameja=false;
					}
				}

				// golpeadopoder is read once and cleared, costing 20 vida and a 4-unit shove
				// right.
				if(golpeadopoder){
					golpeadopoder=false;
					animacion.SetBool("golpeado2", true);
					transform.position = new Vector3 (transform.position.x + 4, transform.position.y, 0);
					vida=vida-20;
					vidaenemy.cadena=vida;
				}
				// About every half second the live impact effect is destroyed, which lets the blow
				// handler spawn another; only one exists at a time.
				Tiempo1=Tiempo1+1*Time.deltaTime;
				if(Tiempo1>0.5f){
					if (golpedestruido==false) {
						Destroy(golper);
						golpedestruido=true;
						golpeefecto=false;
					}
					Tiempo1=0;
				}
				
				Tiempo2=Tiempo2+1*Time.deltaTime;
				
				// cubrio and ataque drop about every half second, so a guard keeps blocking blows
				// until then.
				if(Tiempo2>=0.5f && Tiempo2 <2){
					cubrio=false;
					ataque=false;
					Tiempo2=0;
				}
				
				
				Tiempo=Tiempo+1*Time.deltaTime;
				// About once a second the move animations and the kameja, salto and adelante flags
				// reset, allowing another throw or walk.
				if (Tiempo >=1f && Tiempo<2) {
					animacion.SetBool("ataque", false);
					animacion.SetBool("noqueado", false);
					animacion.SetBool("golpeado2", false);
					animacion.SetBool("brincar", false);
					animacion.SetBool("cubrir", false);
					animacion.SetBool("kameja", false);
					//----------------------enemy9--------------------------------------
					animacion.SetBool ("especial", false);
					animacion.SetBool ("patada2", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("patada", false);
					animacion.SetBool ("atras", false);
					//----------------------nuevo--------------------------------------
					Tiempo = 0; 
					kameja=false;
					salto=false;
					adelante=false;			
				}
				x = transform.position.x;	
				y = transform.position.y;
		
				if(x>6){
					transform.position=new Vector3(6,transform.position.y,0);
			
				}
				xg=positionenemy.transform.position.x;
				
				// Positive dx means samuzai is to the left; under 4 is close, over 4 far, and
				// exactly 4 enters neither branch.
				dx = x - xg;
				
					// Close-range odds apply per frame: 40 percent guard, 20 percent a move roll.
					// patada2, for example, comes out 0.2 × 0.1 = 2 percent of close frames.
					if (dx < 4) {
						if(!controles9.especial){ 
							accion2 = Random.value; 
							if (accion2 < 0.4f) {
								animacion.SetBool ("cubrir", true);
								cubrio=true;
							}
							
							// accion3 in steps of 0.1: ataque, especial, patada2, puño, patada,
							// guard; 0.6 to 0.8 clears every move and flag, 0.8 to 0.9 guards, the
							// top tenth does nothing. especial and patada raise controles9.caido,
							// the others controles9.golpesimple.
							if (accion2 > 0.4f && accion2 < 0.6f) {
								accion3 = Random.value;
								if (accion3 <= 0.1) {
									animacion.SetBool ("ataque", true);
									ataque=true;
									controles9.golpesimple=true;
								}
								
						
								//----------------------enemy9--------------------------------------
								if (accion3 > 0.1 && accion3 <= 0.2) {
									animacion.SetBool ("especial", true);
									controles9.caido = true;
								}
								
								if (accion3 > 0.2 && accion3 <= 0.3) {
									animacion.SetBool ("patada2", true);
									ataque=true;
									controles9.golpesimple=true;
								}
								if (accion3 > 0.3 && accion3 <= 0.4) {
									animacion.SetBool ("puño", true);
									ataque=true;
									controles9.golpesimple=true;
								}
								if (accion3 > 0.4 && accion3 <= 0.5) {
									animacion.SetBool ("patada", true);
									controles9.caido = true;
								}
								if (accion3 > 0.5 && accion3 <= 0.6) {
									animacion.SetBool ("cubrir", true);
									cubrio=true;
								}
	
								if (accion3 > 0.6 && accion3 <= 0.8) {
									animacion.SetBool ("ataque", false);
									animacion.SetBool ("noqueado", false);
									animacion.SetBool ("golpeado2", false);
									animacion.SetBool ("brincar", false);
									animacion.SetBool ("cubrir", false);
									animacion.SetBool ("kameja", false);
									//----------------------enemy9--------------------------------------
									animacion.SetBool ("especial", false);
									animacion.SetBool ("patada2", false);
									animacion.SetBool ("puño", false);
									animacion.SetBool ("patada", false);
									animacion.SetBool ("atras", false);
									//----------------------nuevo--------------------------------------
									salto=false;
									cubrio=false;
									kameja=false;
									ataque=false;
									adelante=false;
								}
								if (accion3 > 0.8 && accion3 <= 0.9) {
									animacion.SetBool ("cubrir", true);
									cubrio=true;
			
								}
			
							}
						}else{
							// A special from the opponent pushes this fighter back 4 units; the
							// blow below clears the flag.
							animacion.SetBool ("atras", true);
							transform.position = new Vector3 (transform.position.x+4, transform.position.y, 0);
						}
					}
					
					// Far away: below 0.2 walks in unless a projectile is out or limite is set;
					// 0.6 to 0.9 throws when allowed and not walking; 0.2 to 0.6 stops both
					// animations; above 0.9 nothing.
					if (dx>4) { 
						accion4 = Random.value;
						if (accion4<0.2f && kameja==false && limite==false) {
							animacion.SetBool ("adelante", true);
							adelante=true;
						}
						if (accion4>=0.2f && accion4<0.6f) {
							animacion.SetBool ("adelante", false);
							animacion.SetBool ("kameja", false);
						}
						if (accion4>=0.6f && accion4<=0.9f && kameja==false && adelante==false) {
							animacion.SetBool ("kameja", true);
							kameja=true;
							podert1=(GameObject)Instantiate (podert, new Vector3 (transform.position.x -1, transform.position.y + 2, 0), podertbase.transform.rotation);
							podert1.rigidbody2D.AddForce(new Vector2(-500,0f));
						} 
					}
						
					
					
					// Handled each frame controles9.golpe is true at close range. A pending
					// controles9.especial costs 20 and is consumed; then half the rolls guard, and
					// only with no guard, fresh or left from earlier this half second, does the
					// frame cost 10.
					if (dx < 4 && controles9.golpe) {
						accion2 = Random.value;
						//----------------------enemy9--------------------------------------
						if(controles9.especial){
							animacion.SetBool ("atras", true);
							controles9.especial = false;
							vida=vida-20;
							vidaenemy.cadena=vida;
						}
						//----------------------nuevo--------------------------------------
						if (accion2 < 0.5f) {
							animacion.SetBool ("cubrir", true);
							cubrio=true;
						}
					if (cubrio == false) {
							animacion.SetBool("golpeado2", true);
							vida=vida-10;
							vidaenemy.cadena=vida;
						}
					
					// One impact effect at a time, two units up at z -4; the half-second timer
					// destroys it.
					if (golpeefecto == false) {
						golper=(GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4), golpebase.transform.rotation);
						golpeefecto = true; 
						golpedestruido = false;
					}
					} 
					// Unguarded controles9.patadaabajo costs 60 per frame.
					if (dx < 4 && controles9.patadaabajo && cubrio == false) {
					animacion.SetBool ("noqueado", true);
					vida = vida - 60;
					vidaenemy.cadena = vida;
					}
			} else {
				// Victory: the win animation replaces every move while nothing else runs.
				animacion.SetBool("ataque", false);
				animacion.SetBool("noqueado", false);
				animacion.SetBool("golpeado2", false);
				animacion.SetBool("brincar", false);
				animacion.SetBool("cubrir", false);
				animacion.SetBool("kameja", false);
				//----------------------enemy9--------------------------------------
				animacion.SetBool ("especial", false);
				animacion.SetBool ("patada2", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("patada", false);
				animacion.SetBool ("atras", false);
				//----------------------nuevo--------------------------------------
				animacion.SetBool("win",true);
				
			}	
		} else {
			// Out of vida: moves end for the dizzy animation, and Tiempo3, advanced only here,
			// loads scene 7 after five seconds.
			animacion.SetBool("ataque", false);
			animacion.SetBool("noqueado", false);
			animacion.SetBool("golpeado2", false);
			animacion.SetBool("brincar", false);
			animacion.SetBool("cubrir", false);
			animacion.SetBool("kameja", false);
			//----------------------enemy9--------------------------------------
			animacion.SetBool ("especial", false);
			animacion.SetBool ("patada2", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("patada", false);
			animacion.SetBool ("atras", false);
			//----------------------nuevo--------------------------------------
			animacion.SetBool("mareado", true);
			controles9.victoria=true;
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if (Tiempo3>5) {	
				Application.LoadLevel(7);
			}
			
		}
	}
}
