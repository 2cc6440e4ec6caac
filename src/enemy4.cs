/*
 * Controls a computer fighter facing the object named Troll, at height -1.6, with 10000 health set
 * in Start. Each frame it reads controles4 flags and rolls Random.value to guard, jump, strike,
 * walk or throw, based on whether the gap is under or over 4 units. Timers clear the hit effect
 * and the guard and attack flags every half second and all animator flags each second. Every
 * health loss is written to vidaenemy.cadena. At zero it plays mareado, sets controles4.victoria
 * and loads build index 10 after five seconds.
 */
using UnityEngine;
public class enemy4 : MonoBehaviour 
{		Animator animacion;
        GameObject positionenemy;
        public GameObject golpe;
		public GameObject golpebase;
		GameObject golper;
		public GameObject podertbase;
		public GameObject podert;
		GameObject podert1;
		/// <summary>
		/// Static position, read by other scripts; the edge test uses the value from the previous
		/// frame.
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
		/// Blocks throwing until the first one-second reset, and again after each throw.
		/// </summary>
		bool kameja=true;
		bool adelante=false;
		bool limite=false;
		public static bool patadaabajo=false;
		public static bool victoria;
		/// <summary>
		/// Start sets 10000, so 1000 unguarded plain hits of 10 are needed.
		/// </summary>
		int vida=10000;	
		void Start () {
			animacion=GetComponent<Animator>();
			// A missing Troll gives null, and Update reads its x each live frame.
			positionenemy =GameObject.Find("Troll");
			vida=10000;			
			animacion.SetBool("nuevo",true);			
		}
		void Update () {
			// Height is held at -1.6 and z at 0.
			transform.position=new Vector3(transform.position.x,-1.6f,0);
			if(vida>0){
				if(!victoria){				
		     // On the first frame x and xg are both 0, so limite stays false.
		     if(x<xg){
					limite=true;
					animacion.SetBool("camina",false);
				}
				else{
					limite=false;
				}
		         // Left of Troll, the fighter is moved 4 units right per frame and limite blocks
		         // walking.
		         if(x<xg){
		           transform.position=new Vector3(transform.position.x+4,transform.position.y,0);									
					 limite=true;
		         }
				 // Below 0.2 guard, 0.2 to 0.4 jump, 0.4 to 0.6 throw back if no throw is pending;
				 // any other roll leaves controles4.kameja set for another roll next frame.
				 if(controles4.kameja==true){
				     accion=Random.value;
				     if(accion<0.2){
				       animacion.SetBool("cubrir",true);	
						cubrio=true;		
						controles4.kameja=false;					
				     }
				     if(accion>0.2&&accion<0.4){
				       animacion.SetBool("brinca",true);
						salto=true;
						controles4.kameja=false;									
				     }
				     if(accion>0.4&&accion<0.6&&kameja==false){
				       animacion.SetBool("kameja",true);	
						kameja=true;
						// Launched 1 left and 2 up with force 500 to the left.
						podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+2,0), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500, 0));	
						controles4.kameja=false;										
				     }					 					 
				 }
				     // Cleared on read; costs 20 and pushes 4 right.
				     if(golpeadopoder==true){
							golpeadopoder=false;
				            animacion.SetBool("golpeado2",true);
				 			transform.position=new Vector3(transform.position.x+4,transform.position.y,0);					           
							vida=vida-20;
							vidaenemy.cadena=vida;
					   }
				// The hit effect lives until the timer next passes 0.5 s.
				Tiempo1=Tiempo1+1*Time.deltaTime;
				if(Tiempo1>0.5f){	
					if(golpedestruido==false){
				    Destroy(golper);								
					golpedestruido=true;
					golpeefecto=false;
					}
					Tiempo1=0;
				}	      
				      // Guard and attack last at most about half a second.
				      Tiempo2=Tiempo2+1*Time.deltaTime;
				      if(Tiempo2>=0.5f&&Tiempo2<2){
						   cubrio=false;
						   ataque=false;
				           Tiempo2=0;
				          }
		          // Each second clears all flags and kameja, salto and adelante.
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
		            // The stored x is not clamped, so it can be above 6 for one frame.
		            x=transform.position.x;
				     y=transform.position.y;
				     if(x>6){
				         transform.position=new Vector3(6,transform.position.y,0);
				      }	    
					xg=positionenemy.transform.position.x;						   
					// At dx of exactly 4 no branch runs.
					dx=x-xg;
					if(dx<4){
					         if(controles4.especial==false){
								  // Guard on 40% of close frames and a move roll on 20%.
								  accion2=Random.value;
									  if(accion2<0.4){                        				
										animacion.SetBool("cubrir",true);
										cubrio=true;										
										}
									 if(accion2>0.4&&accion2<0.6){
									 // Strikes up to 0.5, guards at 0.5 to 0.6 and 0.8 to 0.9, a
									 // full reset at 0.6 to 0.8. For example, 0.15 gives especial
									 // and caido.
									 accion3=Random.value;
										        if(accion3<=0.1){
										             animacion.SetBool("ataque",true);
													 ataque=true;													 
													 controles4.golpesimple=true;													                                     
										            }
										             if(accion3>0.1&&accion3<=0.2){
												     animacion.SetBool("especial",true);								                  
  		              			                     controles4.caido=true;
													 											           
				                                      }
											        if(accion3>0.2&&accion3<=0.3){												
									                 animacion.SetBool("patadaabajo2",true);
													 ataque=true;
													 controles4.golpesimple=true;													                                                  
			                                         }
											        if(accion3>0.3&&accion3<=0.4){
												     animacion.SetBool("puñoarriba",true);	
													ataque=true;									                                     
  		              			                    controles4.golpesimple=true;													                                       
				                                     }
													 if(accion3>0.4&&accion3<=0.5){												      
										                  animacion.SetBool("patadaabajo2",true);
  		              			                     controles4.caido=true;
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
					    // Under the player's special at close range the fighter moves 4 units
					    // right each frame.
					    animacion.SetBool("atras",true);
						transform.position=new Vector3(transform.position.x+4,transform.position.y,0);	
						}
						}
						else if(dx>4){								
								// 0.6 to 0.9 throws only when not walking and no throw is pending.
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
					// The golpe flag is not cleared here, so damage repeats each frame it stays
					// set.
					if(dx<4&&controles4.golpe==true){
						   accion2=Random.value;
						 // A special plus an unguarded blow costs 30 in one frame.
						 if(controles4.especial==true){
					  animacion.SetBool("atras",true);
					  controles4.especial=false;
					  vida=vida-20;
				      vidaenemy.cadena=vida;
					 }						
					    // A guard from earlier this frame or the last half second also blocks the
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
				          golper=(GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2,-4), golpebase.transform.rotation);
					       golpeefecto=true;
						   golpedestruido=false;																			
			             }
					}
					// 60 damage when not guarding.
					if(dx<4&&controles4.patadaabajo==true&&cubrio==false){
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
				// Health at zero: the flags are cleared and mareado and controles4.victoria are
				// set every frame.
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
					  controles4.victoria=true;
					  Tiempo3=Tiempo3+1*Time.deltaTime;
					  // Build index 10 loads about 5 s after health runs out.
					  if(Tiempo3>5){
					   					  Application.LoadLevel(10);
					       }
				}
				
		}		
}
