/*
 * Controls a computer fighter each frame against the object named Troll, holding it at height
 * -0.31 and reading player flags from controles3. Random rolls choose guards, jumps, strikes or
 * projectiles, with close range under 4 units and far range over 4. Half-second and one-second
 * timers clear the hit effect, the guard and attack flags, and the animator flags. Health starts
 * at 6000 from Start and is mirrored to vidaenemy.cadena after each loss. At zero the fighter
 * plays mareado, sets controles3.victoria and loads build index 6 after five seconds, and under
 * its own victoria flag it sets win.
 */
using UnityEngine;
public class enemy3 : MonoBehaviour 
{		Animator animacion;
        GameObject positionenemy;
        public GameObject golpe;
		public GameObject golpebase;
		GameObject golper;
		public GameObject podertbase;
		public GameObject podert;
		GameObject podert1;
		/// <summary>
		/// Static x and y expose this fighter's position; the edge test below reads the previous
		/// frame's x.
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
		/// True at start, so the first throw waits for the one-second reset; a throw sets it again
		/// until the next reset.
		/// </summary>
		bool kameja=true;
		bool adelante=false;
		bool limite=false;
		public static bool patadaabajo=false;
		public static bool victoria;
		/// <summary>
		/// Replaced by 6000 in Start; hits cost 10, 20 or 60.
		/// </summary>
		int vida=10000;	
		void Start () {
			animacion=GetComponent<Animator>();
			// Null from GameObject.Find if no object is named Troll, and Update reads its x on
			// every live frame.
			positionenemy =GameObject.Find("Troll");
			vida=6000;			
			animacion.SetBool("nuevo",true);			
		}
		void Update () {
			// Fixes height at -0.31 and z at 0 on each frame.
			transform.position=new Vector3(transform.position.x,-.31f,0);
			if(vida>0){
				if(!victoria){				
		     // Compares x and xg saved last frame; both start at 0, so the first frame never sets
		     // limite.
		     if(x<xg){
					limite=true;
					animacion.SetBool("camina",false);
				}
				else{
					limite=false;
				}
		         // While left of Troll the fighter jumps 4 units right per frame and limite stops
		         // walking.
		         if(x<xg){
		           transform.position=new Vector3(transform.position.x+4,-.31f,0);									
					 limite=true;
		         }
				 // Player projectile reaction. Rolls below 0.2 guard, 0.2 to 0.4 jump, and 0.4 to
				 // 0.6 throw back when kameja is false; only these clear controles3.kameja, so 0.9
				 // rolls again next frame.
				 if(controles3.kameja==true){
				     accion=Random.value;
				     if(accion<0.2){
				       animacion.SetBool("cubrir",true);	
						cubrio=true;		
						controles3.kameja=false;					
				     }
				     if(accion>0.2&&accion<0.4){
				       animacion.SetBool("brinca",true);
						salto=true;
						controles3.kameja=false;									
				     }
				     if(accion>0.4&&accion<0.6&&kameja==false){
				       animacion.SetBool("kameja",true);	
						kameja=true;
						// The projectile appears 1 left and 2 up and gets a leftward force of 500.
						podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+2,0), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500, 0));	
						controles3.kameja=false;										
				     }					 					 
				 }
				     // One-shot flag from outside: 20 damage and a push of 4 right.
				     if(golpeadopoder==true){
							golpeadopoder=false;
				            animacion.SetBool("golpeado2",true);
				 			transform.position=new Vector3(transform.position.x+4,transform.position.y,0);					           
							vida=vida-20;
							vidaenemy.cadena=vida;
					   }
				// Past 0.5 s the live hit effect is destroyed and golpeefecto reset, which lets
				// the next blow spawn one.
				Tiempo1=Tiempo1+1*Time.deltaTime;
				if(Tiempo1>0.5f){	
					if(golpedestruido==false){
				    Destroy(golper);								
					golpedestruido=true;
					golpeefecto=false;
					}
					Tiempo1=0;
				}	      
				      // Guard and attack flags are dropped every half second.
				      Tiempo2=Tiempo2+1*Time.deltaTime;
				      if(Tiempo2>=0.5f&&Tiempo2<2){
						   cubrio=false;
						   ataque=false;
				           Tiempo2=0;
				          }
		          // The one-second reset does not clear camina, so walking holds until a 0.2 to
		          // 0.6 far roll or the edge test clears it.
		          Tiempo=Tiempo+1*Time.deltaTime;
		          if(Tiempo>=1&&Tiempo<2){
		              animacion.SetBool("ataque",false);
					  animacion.SetBool("noquedado",false);
					  animacion.SetBool("golpeado2",false);
					  animacion.SetBool("brinca",false);
					  animacion.SetBool("cubrir",false);
					  animacion.SetBool("kameja",false);
					  animacion.SetBool("especial",false);
					  animacion.SetBool("patadaabajo2",false);
					  animacion.SetBool("puñoarriba",false);
					  animacion.SetBool("patadaabajo",false);
					  animacion.SetBool("atras",false);
		            Tiempo=0;					
					kameja=false;
					salto=false;
					adelante=false;
		            }
		            // x is stored before the clamp at 6, so the static can be above 6 for that
		            // frame.
		            x=transform.position.x;
				     y=transform.position.y;
				     if(x>6){
				         transform.position=new Vector3(6,transform.position.y,0);
				      }	    
					xg=positionenemy.transform.position.x;						   
					// dx exactly 4 skips both range branches and the blow checks.
					dx=x-xg;
					if(dx<4){
					         if(controles3.especial==false){
								  // 40% guard, 20% a second roll, 40% nothing.
								  accion2=Random.value;
									  if(accion2<0.4){                        				
										animacion.SetBool("cubrir",true);
										cubrio=true;										
										}
									 if(accion2>0.4&&accion2<0.6){
									 // Rolls up to 0.5 choose a strike that sets golpesimple or
									 // caido, 0.5 to 0.6 and 0.8 to 0.9 guard, 0.6 to 0.8 resets
									 // all, and above 0.9 does nothing; strikes come on about 10%
									 // of close frames.
									 accion3=Random.value;
										        if(accion3<=0.1){
										             animacion.SetBool("ataque",true);
													 ataque=true;													 
													 controles3.golpesimple=true;													                                     
										            }
										             if(accion3>0.1&&accion3<=0.2){
												     animacion.SetBool("especial",true);								                  
  		              			                     controles3.caido=true;
													 											           
				                                      }
											        if(accion3>0.2&&accion3<=0.3){												
									                 animacion.SetBool("patadaabajo2",true);
													 ataque=true;
													 controles3.golpesimple=true;													                                                  
			                                         }
											        if(accion3>0.3&&accion3<=0.4){
												     animacion.SetBool("puñoarriba",true);	
													ataque=true;									                                     
  		              			                    controles3.golpesimple=true;													                                       
				                                     }
													 if(accion3>0.4&&accion3<=0.5){												      
										                  // This case uses the patadaabajo parameter, and the
										                  // resets clear it.
										                  animacion.SetBool("patadaabajo",true);
  		              			                     controles3.caido=true;
				                                      }
													if(accion3>0.5&&accion3<=0.6){
					                                   animacion.SetBool("cubrir",true);
												       cubrio=true;
					                                  }
												     if(accion3>0.6&&accion3<=0.8){
														animacion.SetBool("ataque",false);
														  animacion.SetBool("noquedado",false);
														  animacion.SetBool("golpeado2",false);
														  animacion.SetBool("brinca",false);
														  animacion.SetBool("cubrir",false);
														  animacion.SetBool("kameja",false);
														  animacion.SetBool("especial",false);
														  animacion.SetBool("patadaabajo2",false);
														  animacion.SetBool("puñoarriba",false);
														  animacion.SetBool("patadaabajo",false);
														  animacion.SetBool("atras",false);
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
					    // A player special at close range is answered by a step back of 4 units;
					    // the blow below costs the 20 and clears it.
					    animacion.SetBool("atras",true);
						transform.position=new Vector3(transform.position.x+4,transform.position.y,0);	
						}
						}
						else if(dx>4){								
								// Far roll: 0.2 to 0.6 stops, 0.6 to 0.9 throws if kameja is
								// false, and above 0.9 nothing.
								accion4=Random.value;
						         // Walking sets adelante, which blocks the projectile roll below until
						         // the one second reset.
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
					// controles3.golpe is not cleared here, so damage repeats each frame while it
					// stays true.
					if(dx<4&&controles3.golpe==true){
						   accion2=Random.value;
						 // During the player's special the fighter loses 20 and the flag is
						 // cleared, and an unguarded hit adds 10 for 30.
						 if(controles3.especial==true){
					  animacion.SetBool("atras",true);
					  controles3.especial=false;
					  vida=vida-20;
				      vidaenemy.cadena=vida;
					 }						
					    // cubrio may already be set this frame or within half a second, and then
					    // the 10 is blocked.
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
				          // One effect at z -4, removed by the half-second timer.
				          golper=(GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2,-4), golpebase.transform.rotation);
					       golpeefecto=true;
						   golpedestruido=false;																			
			             }
					}
					// 60 damage unless guarding.
					if(dx<4&&controles3.patadaabajo==true&&cubrio==false){
						 animacion.SetBool("noquedado",true);
						   vida=vida-60;
				           vidaenemy.cadena=vida;
						}						
			 }
			 else{
				 animacion.SetBool("ataque",false);
				  animacion.SetBool("noquedado",false);
				  animacion.SetBool("golpeado2",false);
				  animacion.SetBool("brinca",false);
				  animacion.SetBool("cubrir",false);
				  animacion.SetBool("kameja",false);
				  animacion.SetBool("especial",false);
				  animacion.SetBool("patadaabajo2",false);
				  animacion.SetBool("puñoarriba",false);
				  animacion.SetBool("patadaabajo",false);
				  animacion.SetBool("atras",false);
					  
				 
                 // Under victoria the flags are cleared and win is set on every frame.
                 animacion.SetBool("win",true);	
			 }				  		 
			 }
			else{
				 animacion.SetBool("ataque",false);
				  animacion.SetBool("noquedado",false);
				  animacion.SetBool("golpeado2",false);
				  animacion.SetBool("brinca",false);
				  animacion.SetBool("cubrir",false);
				  animacion.SetBool("kameja",false);
				  animacion.SetBool("especial",false);
				  animacion.SetBool("patadaabajo2",false);
				  animacion.SetBool("puñoarriba",false);
				  animacion.SetBool("patadaabajo",false);
				  animacion.SetBool("atras",false);
					  animacion.SetBool("mareado",true);
					  // controles3.victoria is set every frame while health is at or below zero.
					  controles3.victoria=true;
					  Tiempo3=Tiempo3+1*Time.deltaTime;
					  // About 5 s after health runs out, build index 6 loads.
					  if(Tiempo3>5){
					   					  Application.LoadLevel(6);
					       }
				}
				
		}		
}
