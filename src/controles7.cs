/*
 * Runs a player fighter facing the object named "robot2" from on-screen buttons. Each frame Update
 * clamps the fighter's x against the enemy and the left edge, calls tocandopantalla for input, and
 * then applies damage from hit flags set by other code unless blocking. A timer clears every
 * action bool and static flag about once per second. When health runs out it sets "mareado" and
 * enemy7.victoria and loads scene 8 after five seconds. A set victoria holds "win".
 */
using UnityEngine;
using UnityEngine.UI;
public class controles7 : MonoBehaviour {
	/// <summary>
	/// Static so other classes can read where the fighter is; updated only during normal play.
	/// </summary>
	public static float x=0;
	GameObject positionenemy;	
	GameObject poder1;
	public static float y;
	float xg;
	float dx;
	float Tiempo;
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
	/// Static flags belong to the class, not the instance, and keep values across scene loads
	/// because Start leaves them alone.
	/// </summary>
	public static bool golpe=false;
	public static bool patadaabajo=false;
	Animator animacion;
	bool cubrir=false;
	public static bool salto=false;
	public static bool cubrio=false;	
	public static bool especial=false;
	public static bool golpeadopoder=false;
	public static bool kameja=false;
	public static bool caido=false;
	/// <summary>
	/// Health, copied into vidacontroles.cadena after each hit.
	/// </summary>
	int vida=1000;
	public static bool victoria=false;
	float Tiempo3;
	public static bool golpesimple=false;
	bool golpeefecto=false;
	/// <summary>
	/// These two bools track the single pending hit effect between spawn and the half-second sweep.
	/// </summary>
	bool golpedestruido=true;
	float Tiempo1;
	public static bool kameja1=false;
	void Start(){
		vida=1000;
		presionocubrir=botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar=botoncaminar.GetComponent<BoxCollider2D>();
		presionosaltar=botonsaltar.GetComponent<BoxCollider2D>();
		presionoatras=botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear=botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño=botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
		presionopoder=botonpoder.GetComponent<BoxCollider2D>();
		// An object named "robot2" must exist when Start runs, because Update reads its position
		// every frame.
		positionenemy=GameObject.Find("robot2");
		animacion=GetComponent<Animator>();
		animacion.SetBool ("nuevo",true);
	}
	void Update () {
		
		// Destroys any pending hit effect each half second, so its lifetime is under 0.5 s. One
		// spawned at Tiempo1 = 0.1 lasts about 0.4 s.
		Tiempo1=Tiempo1+1*Time.deltaTime;
		if(Tiempo1>0.5f){
			if(golpedestruido==false){
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			Tiempo1=0;
		}
		if(vida>0){
			if(victoria==false){
		x=transform.position.x;
		y=transform.position.y;
		xg=positionenemy.transform.position.x;
		dx=xg-x;
		
		// Keeps a 0.5 gap to the enemy's left. With xg = 0 and x = -0.3, -0.3 > -0.5, so the
		// fighter moves to -0.8.
		if(x>xg-0.5f){
			transform.position = new Vector3 (transform.position.x-0.5f, transform.position.y, 0);
		}
		
		// Left bound: below -6 the fighter is put at -5, while x keeps the pre-move value for this
		// frame.
		if(x<-6){
			transform.position=new Vector3(-5,transform.position.y,0);
		}
		// Input runs before damage, so a block in this frame protects against this frame's hits.
		tocandopantalla();
		// Unblocked flags cost 3, 6 or 1 health. Blocked ones remain set until the timed reset
		// clears them.
		if (golpeadopoder==true && cubrio==false){
			
			animacion.SetBool("golpeado2",true);
			golpeadopoder=false;
			vida=vida-3;
			vidacontroles.cadena=vida;
		}
		
		if(caido==true && cubrio==false){
			animacion.SetBool("noquedado",true);
			vida=vida-6;
			vidacontroles.cadena=vida;
			caido=false;
			// At most one hit effect, spawned 2 units above the fighter at z = -4 with
			// egolperbase's rotation.
			if(golpeefecto==false){
				egolpe=((GameObject)Instantiate(egolper, new Vector3(this.transform.position.x,this.transform.position.y+2,-4), egolperbase.transform.rotation));
				golpeefecto=true;
				golpedestruido=false;
			}
		}
		if (golpesimple==true && cubrio==false){
			animacion.SetBool("golpeado2",true);
			vida=vida-1;
			vidacontroles.cadena=vida;
			caido=false;	
			golpesimple=false;
		}
		
		// When Tiempo reaches one second, all action bools and flags clear and the timer restarts.
		// Pressed actions therefore end at that shared reset.
		Tiempo=Tiempo+1*Time.deltaTime;
		if(Tiempo>=1.0f &&Tiempo<2.0f){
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
		Tiempo=0;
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

			}
			//victoria sam
			else{
				// Win state: clears actions and holds "win"; nothing else runs.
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
		else{	
				// Defeat: sets enemy7.victoria every frame and loads build index 8 after Tiempo3
				// exceeds five seconds.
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
				enemy7.victoria=true;
				Tiempo3=Tiempo3+1*Time.deltaTime;
				if(Tiempo3>5.0f){
					Application.LoadLevel(8);
				}
		}
	}
	
	/// <summary>
	/// Acts on any live touch or a mouse press this frame. It converts Input.mousePosition to world
	/// space and tests every button collider, and several buttons can fire at once.
	/// </summary>
	public void tocandopantalla(){
		int cont=0;
		foreach(Touch touch in Input.touches){
			if(touch.phase!=TouchPhase.Ended&&touch.phase!=TouchPhase.Canceled){
				cont++;
			}
		}
		if(cont>0||Input.GetMouseButtonDown(0)){
			Vector3 Wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 vp = new Vector2(Wp.x,Wp.y);
			bool cubrirsamNOx=presionocubrir.OverlapPoint(vp);
			bool caminarsamNOx=presionocaminar.OverlapPoint(vp);
			bool saltarsamNOy=presionosaltar.OverlapPoint(vp);
			bool atrassam=presionoatras.OverlapPoint(vp);
			bool patadaabajosamx=presionopatadabajo.OverlapPoint(vp);
			bool bloqueasm=presionobloquear.OverlapPoint(vp);
			bool puñasamx=presionopuño.OverlapPoint(vp);
			bool ataquenosam=presionoataquee.OverlapPoint(vp);
			bool poderSAM=presionopoder.OverlapPoint(vp);
			
			// golpe allows one attack per reset, checked as "ataque", "puñoarriba", "especial".
			if (cubrirsamNOx==true && golpe==false){
				animacion.SetBool("ataque",true);
				golpe=true;
			}
			if (caminarsamNOx==true){
				animacion.SetBool("camina",true);
			}
			if (saltarsamNOy==true){
				animacion.SetBool("brinca",true);
				salto=true;
				
			}
			if (atrassam==true){
				animacion.SetBool("atras",true);
				
				// Reads x from the start of Update, so it may set -6 after Update moved the
				// fighter to -5.
				if(x<-6){
					transform.position=new Vector3(-6,transform.position.y,0);
				}
			}
			
			if (patadaabajosamx==true && patadaabajo==false){
				animacion.SetBool("patadaabajo2",true);
				patadaabajo=true;
			}
			
			// Sets cubrio, which Update uses to cancel damage until the reset.
			if (bloqueasm==true){
				animacion.SetBool("cubrir",true);
				cubrir=true;
				cubrio=true;
			}
			
			if (puñasamx==true && golpe==false){
				
				animacion.SetBool("puñoarriba",true);
				golpe=true;
			}
			if (ataquenosam==true && golpe==false){
				
				animacion.SetBool("especial",true);
				golpe=true;
				especial=true;
			}
			// One projectile per reset period, spawned 2 right and 2 up and pushed along +x with a
			// force of 500. kameja stays set here.
			if(poderSAM==true && kameja1==false){
				animacion.SetBool("kameja",true);
				kameja1=true;
				kameja=true;
				poder1=((GameObject)Instantiate(poderk, new Vector3(this.transform.position.x+2,this.transform.position.y+2,0), poderbase.transform.rotation));
				poder1.rigidbody2D.AddForce(new Vector2(500,0));
			}
			
		}
		
	}
}
