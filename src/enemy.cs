/*
 * Runs a computer-controlled opponent that acts on random rolls each frame and reads the player's
 * static flags in controles. Update pins the body to y = -0.31, answers an incoming projectile,
 * takes damage from controles.golpe, controles.especial, controles.patadaabajo and its own
 * golpeadopoder, and picks close or far actions from its distance to the robot1 object. It hurts
 * the player by setting controles.golpesimple and controles.caido, and writes its life to
 * vidaenemy.cadena. Three timers clear the hit effect every half second, the block and attack
 * flags every half second, and the animator bools every second. At zero life it shows the dazed
 * state, sets controles.victoria and loads scene 5 after five seconds.
 */
using UnityEngine;

public class enemy : MonoBehaviour {
	
	private Animator animacion;
	
	GameObject positionenemy;
	private GameObject golper;



	public GameObject golpe,golpebase;
	
	private GameObject podert1;
	
	/// <summary>
	/// Start sets this to 6000, so that is the starting life.
	/// </summary>
	private int vida=10000;

	public GameObject podert,podertbase;
	
	public static float y;
	
	
	public static float x=0;
	
	private float xg;
	private float dx;
	private float Tiempo;
	private float Tiempo1;
	private float Tiempo3;
	/// <summary>
	/// Starts true, so the half-second timer has nothing to destroy until the first hit effect is
	/// spawned.
	/// </summary>
	private bool golpedestruido=true;
	private bool golpeefecto=false;
	public static bool golpeadopoder=false;
	private float accion;
	/// <summary>
	/// Starts true, so no projectile can be fired until the one-second reset first sets it to
	/// false.
	/// </summary>
	private bool kameja=true;


	public static bool salto=false;
	public static bool cubrio=false;
	private float accion2;
	private float accion3;
	private float accion4;
	private float Tiempo2;
	public static bool ataque=false;
	private bool adelante=false;

	/// <summary>
	/// Set while this fighter is left of the opponent; it stops the far-range walk forward.
	/// </summary>
	private bool limite=false;
	public static bool patadaabajo=false;
	public static bool victoria=false;
	
	void Start () {	
		animacion =GetComponent<Animator>();
		positionenemy =GameObject.Find("robot1");
		vida = 6000;
		animacion.SetBool ("nuevo", true);
	}
	
	// Update is called once per frame
	void Update () {
		// Height is forced to -0.31 every frame, whatever any jump or push does.
		transform.position=new Vector3(transform.position.x,-0.31f,0);
		if (vida>0) {
			if (!victoria) {
				// x and xg still hold last frame's values here; if the fighter is left of the
				// opponent it is pushed 4 units right.
				if(x<xg){
					limite=true;
					animacion.SetBool ("adelante", false);
				}else{
					limite=false;
				}
				if(x<xg){
					transform.position=new Vector3(transform.position.x+4,transform.position.y,0);
					limite=true;
				}
				
				// Response to the player's projectile. controles.kameja is consumed only when an
				// option runs; a roll of 0.6 or more leaves it set, so a new roll is made next
				// frame.
				if(controles.kameja){
					accion=Random.value;
					if(accion<0.2f){
						animacion.SetBool ("cubrir", true);
						cubrio=true;
						controles.kameja=false;
					}
					if(accion>0.2f&&accion<0.4f){
						animacion.SetBool ("brincar", true);
						salto=true;
						controles.kameja=false;
					}
					if(accion>0.4f&&accion<0.6f){
						if(!kameja){
							animacion.SetBool ("kameja", true);
							kameja=true;
							podert1 = (GameObject) Instantiate (podert,new Vector3 (transform.position.x - 1, transform.position.y +2, 0),podertbase.transform.rotation);
							podert1.rigidbody2D.AddForce(new Vector2(-500,0));
							controles.kameja=false;
						}
					}
				}
				
				// A projectile hit costs 20 life and knocks the fighter 4 units right, e.g. 6000
				// to 5980.
				if (golpeadopoder) {
					golpeadopoder=false;
					animacion.SetBool ("golpeado2", true);
					transform.position=new Vector3(transform.position.x+4,transform.position.y,0);
					vida=vida-20;
					vidaenemy.cadena=vida;
					
				}
				
				Tiempo1=Tiempo1+1f*Time.deltaTime;
				if (Tiempo1 > 0.5f) {
					if(!golpedestruido){
						Destroy (golper);
						golpedestruido=true;
						golpeefecto=false;
					}
					Tiempo1=0f;
				}
				// Clears cubrio and ataque every half second, so a block lasts at most about that
				// long.
				Tiempo2=Tiempo2+1f*Time.deltaTime;
				if (Tiempo2 >=0.5f && Tiempo2 < 2f) {
					cubrio=false;
					ataque=false;
					Tiempo2=0f;
				}
				Tiempo=Tiempo+1f*Time.deltaTime;
				// Once a second all action bools are cleared and kameja, salto and adelante are
				// released, which re-allows the projectile and walking.
				if (Tiempo >= 1f && Tiempo < 2f) {
					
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
					
					Tiempo = 0f;
					kameja=false;
					salto=false;
					adelante=false;
				}
				x=transform.position.x;
				y=transform.position.y;
				// Right bound: x is clamped to 6.
				if(x>6){
					transform.position=new Vector3(6,transform.position.y,0);
				}
				xg=positionenemy.transform.position.x;
				// dx is positive when this fighter is right of the opponent; with x = 5 and xg =
				// 2, dx = 3, so the close branch runs.
				dx=x-xg;
				
				/*cerca*/
				if(dx<4){
					// A new roll is made every close frame: below 0.4 it blocks, 0.4 to 0.6 it
					// attacks, and otherwise it does nothing.
					if(!controles.especial){
						accion2=Random.value;
						if(accion2<0.4f){
							animacion.SetBool ("cubrir", true);
							cubrio=true;
						}
						/*ataque normal*/
						if(accion2>0.4f&&accion2<0.6f){
							// Second roll: steps of 0.1 pick a light hit (golpesimple), a
							// knockdown (caido) or a block; 0.6 to 0.8 clears every state, and
							// above 0.9 nothing happens.
							accion3=Random.value;
							if(accion3<=0.1){
								animacion.SetBool ("ataque", true);
								ataque=true;
								controles.golpesimple=true;
							}
							if(accion3>0.1 && accion3<=0.2){
								animacion.SetBool ("especial", true);
								controles.caido=true;
							}
							if(accion3>0.2 && accion3<=0.3){
								animacion.SetBool ("patada2", true);
								ataque=true;
								controles.golpesimple=true;
							}
							if(accion3>0.3 && accion3<=0.4){
								animacion.SetBool ("puño", true);
								ataque=true;
								controles.golpesimple=true;
							}
							if(accion3>0.4 && accion3<=0.5){
								animacion.SetBool ("patada", true);
								controles.caido=true;
							}
							if(accion3>0.5 && accion3<=0.6){
								animacion.SetBool ("cubrir", true);
								cubrio=true;
							}
							if(accion3>0.6 && accion3<=0.8){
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
								salto=false;
								cubrio=false;
								kameja=false;
								ataque=false;
								adelante=false;
							}
							if(accion3>0.8 && accion3<=0.9){
								animacion.SetBool ("cubrir", true);
								cubrio=true;
							}
						}
					}else{
						// While the player's especial flag is set, the fighter backs off 4 units
						// every frame instead of acting.
						animacion.SetBool ("atras", true);
						transform.position=new Vector3(transform.position.x+4,transform.position.y,0);
					}
				}
				
				/*lejos*/
				if(dx>4){
					accion4=Random.value;
					
					/*cambiar de puesto*/
					if(accion4<0.2f && !kameja && !limite){
						animacion.SetBool ("adelante", true);
						adelante=true;
					}
					if(accion4>=0.2f && accion4<0.6f){
						animacion.SetBool ("adelante", false);
						animacion.SetBool ("kameja", false);
					}
					/*lanzar la onda*/
					if(accion4>=0.6f && accion4<=0.9f && !kameja && !adelante){
						animacion.SetBool ("kameja", true);
						kameja=true;
						podert1 = (GameObject) Instantiate (podert,new Vector3 (transform.position.x - 1, transform.position.y +2, 0),podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
					}
					
				}
				
				// Applied every frame that controles.golpe is true within range; a special attack
				// costs 20 and is consumed, and then a 50% roll decides whether to block.
				if(dx<4 && controles.golpe){
					/*ATACADO*/
					accion2=Random.value;
					if(controles.especial){
						animacion.SetBool ("atras", true);
						controles.especial=false;
						vida=vida-20;
						vidaenemy.cadena=vida;
					}
					/*COBIJARSE*/
					if(accion2<0.5f){
						animacion.SetBool ("cubrir", true);
						cubrio=true;
					}
					/*golpe*/
					if(!cubrio){
						animacion.SetBool ("golpeado2", true);
						vida=vida-10;
						vidaenemy.cadena=vida;
					}				
					/*mostrar golpe*/
					if(!golpeefecto){
						golper = (GameObject) Instantiate (golpe,new Vector3 (transform.position.x, (transform.position.y + 2),-4f),golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				// A low kick costs 60 life per frame while close and not blocking.
				if(dx<4 && controles.patadaabajo&&!cubrio){
					/*choco*/
					animacion.SetBool ("noqueado", true);
					vida=vida-60;
					vidaenemy.cadena=vida;
				}
				
				
			}else{
				//victoria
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
		}else{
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
			controles.victoria=true;
			// After 5 seconds of defeat, scene index 5 is loaded.
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(5);			
			}
		}

	}


}
