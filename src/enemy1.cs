/*
 * Runs a computer-controlled fighter from Update, which holds it at a fixed height, reads player
 * flags from controles1 and rolls Random.value to choose guards, jumps, strikes and projectiles.
 * The gap to the object found by name in Start picks the mode. Under 4 units it guards, strikes or
 * steps back, and over 4 it walks or throws. Three timers clear state: the hit effect each half
 * second, the guard and attack flags at 0.5 s, and every animator flag each second. Each health
 * loss is copied to vidaenemy.cadena, and at zero the fighter reels and build index 4 loads after
 * five seconds.
 */
using UnityEngine;
public class enemy1 : MonoBehaviour 
{		Animator animacion;
        GameObject positionenemy;
        public GameObject golpe;
		public GameObject golpebase;
		GameObject golper;
		public GameObject podertbase;
		public GameObject podert;
		GameObject podert1;
		/// <summary>
		/// Static, so other scripts can read this fighter's x; the left-edge test reads the value
		/// stored on the previous frame.
		/// </summary>
		public static float x=0;
		public static float y;
		private float xg;
		private float dx;
		float Tiempo=0;
	    float Tiempo1=0;
	    float Tiempo3=0;	
		private bool golpeefecto=false;
		bool golpedestruido=true;
		public static bool golpeadopoder=false;
		float accion ;
		public static bool salto=false;
		public static bool cubrio=false;
		float accion2;
		float accion3;
		float accion4;
		float Tiempo2;
		public static bool ataque=false;
		/// <summary>
		/// Starts true, so no projectile can be thrown before the first one-second reset clears it;
		/// after a throw it stays true until the next reset.
		/// </summary>
		bool kameja=true;
		bool adelante=false;
		bool limite=false;
		public static bool patadaabajo=false;
		public static bool victoria;
		/// <summary>
		/// Start overwrites this with 6000, so 600 unguarded plain hits of 10 end the fight.
		/// </summary>
		int vida=10000;	
		void Start () {
			animacion=GetComponent<Animator>();
			// GameObject.Find returns null when no object has this name; Update reads this
			// object's x on every live frame.
			positionenemy =GameObject.Find("samuzai_animation_ok");
			vida=6000;			
			animacion.SetBool("nuevo",true);			
		}
		void Update () {
			// Pins y and z each frame, so only x changes from the pushes and clamps below.
			transform.position=new Vector3(transform.position.x,-1.6f,0);
			if(vida>0){
				// victoria is static and never set in this class; while it is true only the
				// animator flags are cleared.
				if(!victoria){				
		     // Uses the x and xg stored on the last frame, since both are refreshed further down;
		     // on the first frame both are 0 and the test is false.
		     if(x<xg){
					limite=true;
					animacion.SetBool("camina",false);
				}
				else{
					limite=false;
				}
		         // Each frame spent left of the tracked object pushes the fighter 4 units right,
		         // so it is kept on the right side; limite also stops walking.
		         if(x<xg){
		           transform.position=new Vector3(transform.position.x+4,transform.position.y,0);									
					 limite=true;
		         }
				 // Answers a player projectile: below 0.2 guard, 0.2 to 0.4 jump, 0.4 to 0.6 throw
				 // back if no throw is pending. The flag is cleared only in those branches, so a
				 // roll of 0.75 leaves it set and rolls again next frame.
				 if(controles1.kameja==true){
				     accion=Random.value;
				     if(accion<0.2){
				       animacion.SetBool("cubrir",true);	
						cubrio=true;		
						controles1.kameja=false;					
				     }
				     if(accion>0.2&&accion<0.4){
				       animacion.SetBool("brinca",true);
						salto=true;
						controles1.kameja=false;									
				     }
				     if(accion>0.4&&accion<0.6&&kameja==false){
				       animacion.SetBool("kameja",true);	
						kameja=true;
						// Spawns 1 unit left and 2 up and pushes left with force 500, toward the
						// opponent kept on the left.
						podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+2,0), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500, 0));	
						controles1.kameja=false;										
				     }					 					 
				 }
				     // Set from outside; consumed once here for a 20 loss and a 4-unit knockback.
				     if(golpeadopoder==true){
							golpeadopoder=false;
				            animacion.SetBool("golpeado2",true);
				 			transform.position=new Vector3(transform.position.x+4,transform.position.y,0);					           
							vida=vida-20;
							vidaenemy.cadena=vida;
					   }
				// Each time the timer passes 0.5 s, any live hit effect is destroyed and
				// golpeefecto is cleared, so only one effect exists at a time.
				Tiempo1=Tiempo1+1*Time.deltaTime;
				if(Tiempo1>0.5f){	
					if(golpedestruido==false){
				    Destroy(golper);								
					golpedestruido=true;
					golpeefecto=false;
					}
					Tiempo1=0;
				}	      
				      // Clears guard and attack after 0.5 s, so a guard or strike counts for at
				      // most about half a second.
				      Tiempo2=Tiempo2+1*Time.deltaTime;
				      if(Tiempo2>=0.5f&&Tiempo2<2){
						   cubrio=false;
						   ataque=false;
				           Tiempo2=0;
				          }
		          // Once a second clears every flag and kameja, salto and adelante, which frees
		          // walking and throwing again.
		          Tiempo=Tiempo+1*Time.deltaTime;
		          if(Tiempo>=1&&Tiempo<2){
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
					kameja=false;
					salto=false;
					adelante=false;
		            }
		            // Stored before the clamp, so on a frame where x is above 6 the static keeps
		            // the unclamped value.
		            x=transform.position.x;
				     y=transform.position.y;
				     if(x>6){
				         transform.position=new Vector3(6,transform.position.y,0);
				      }	    
					xg=positionenemy.transform.position.x;						   
					// Positive dx means the fighter is to the right; a dx of exactly 4 fits
					// neither branch and also skips the blow checks.
					dx=x-xg;
					if(dx<4){
					         if(controles1.especial==false){
								  // Below 0.4 guard, 0.4 to 0.6 pick a move from a second roll,
								  // and anything else does nothing this frame.
								  accion2=Random.value;
									  if(accion2<0.4){                        				
										animacion.SetBool("cubrir",true);
										cubrio=true;										
										}
									 if(accion2>0.4&&accion2<0.6){
									 // Up to 0.5 picks a strike that sets golpesimple or caido.
									 // 0.5 to 0.6 and 0.8 to 0.9 guard, 0.6 to 0.8 clears
									 // everything, and above 0.9 nothing happens. For example, 0.5
									 // then 0.35 gives puñoarriba with golpesimple.
									 accion3=Random.value;
										        if(accion3<=0.1){
										             animacion.SetBool("ataque",true);
													 ataque=true;													 
													 controles1.golpesimple=true;													                                     
										            }
										             if(accion3>0.1&&accion3<=0.2){
												     animacion.SetBool("especial",true);								                  
  		              			                     controles1.caido=true;
													 											           
				                                      }
											        if(accion3>0.2&&accion3<=0.3){
									                 animacion.SetBool("patadaabajo2",true);
													 ataque=true;
													 controles1.golpesimple=true;
			                                         }
											        if(accion3>0.3&&accion3<=0.4){
												     animacion.SetBool("puñoarriba",true);	
													ataque=true;									                                     
  		              			                    controles1.golpesimple=true;													                                       
				                                     }
													 if(accion3>0.4&&accion3<=0.5){												      
										                  animacion.SetBool("patadaabajo2",true);
  		              			                     controles1.caido=true;
				                                      }
													if(accion3>0.5&&accion3<=0.6){
					                                   animacion.SetBool("cubrir",true);
												       cubrio=true;
					                                  }
												     if(accion3>0.6&&accion3<=0.8){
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
														  salto=false;
														  cubrio=false;
														  kameja=false;
														  ataque=false;
														  adelante=false;
                                                        }
											        if(accion3>0.8&&accion3<=0.9){
					                                   animacion.SetBool("cubrir",true);
												       cubrio=true;
					                                  }
									 }
					   }
					   else{
					    // The player's special makes the fighter step back, 4 units right; the
					    // blow below costs it the 20 and clears the special.
					    animacion.SetBool("atras",true);
						transform.position=new Vector3(transform.position.x+4,transform.position.y,0);	
						}
						}
						else if(dx>4){								
								// Below 0.2 walk unless a throw is pending or limite is set, 0.2
								// to 0.6 stop, 0.6 to 0.9 throw unless walking or already thrown,
								// above 0.9 nothing.
								accion4=Random.value;
						         if(accion4<0.2&&kameja==false&&limite==false){
								  animacion.SetBool("camina",true);	
								   adelante=true;							
								 }
						         if(accion4>=0.2&&accion4<0.6){	
										animacion.SetBool("camina",false);			
										animacion.SetBool("kameja",false);								
							             }
									 if(accion4>=0.6&&accion4<=0.9&&kameja==false&&adelante==false){
				                         animacion.SetBool("kameja",true);	
						                 kameja=true;
						                 podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+2,0), podertbase.transform.rotation);
						                 podert1.rigidbody2D.AddForce(new Vector2(-500, 0));						
										}																						
						   }						
					// controles1.golpe is read but not cleared here, so each frame it stays true
					// runs this block and its damage again.
					if(dx<4&&controles1.golpe==true){
						   accion2=Random.value;
						 // A blow during the player's special costs 20, and the unguarded check
						 // below can add 10, 30 in one frame.
						 if(controles1.especial==true){
					  animacion.SetBool("atras",true);
					  controles1.especial=false;
					  vida=vida-20;
				      vidaenemy.cadena=vida;
					 }						
					    // A new roll guards half the time, but cubrio may already be true from
					    // this frame's close roll or the last half second, which also blocks the
					    // 10.
					    if(accion2<0.5){
					  animacion.SetBool("cubrir",true);
						cubrio=true;
						}
						if(cubrio==false){
				          animacion.SetBool("golpeado2",true);					    
				          vida=vida-10;
				          vidaenemy.cadena=vida;
				        }
				         if(golpeefecto==false){
				          // Placed at z -4 and only while no effect is alive; the half-second
				          // timer removes it.
				          golper=(GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2,-4), golpebase.transform.rotation);
					       golpeefecto=true;
						   golpedestruido=false;																			
			             }
					}
					// A low kick costs 60 unless the fighter is guarding.
					if(dx<4&&controles1.patadaabajo==true&&cubrio==false){
						 animacion.SetBool("noquedado",true);
						   vida=vida-60;
				           vidaenemy.cadena=vida;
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
			 }				  		 
			 }
			else{
				// With health gone, the flags are cleared, mareado is set and controles1.victoria
				// is set on every frame.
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
					  controles1.victoria=true;
					  Tiempo3=Tiempo3+1*Time.deltaTime;
					  // Tiempo3 counts only while health is gone, so build index 4 loads about 5
					  // seconds after the last blow.
					  if(Tiempo3>5){
					   					  Application.LoadLevel(4);
					       }
				}
				
		}		
}
