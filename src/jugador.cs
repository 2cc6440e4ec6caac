/*
 * Character select: each frame it checks for an active touch or a fresh left click, converts
 * Input.mousePosition to world space, and sets instanciador.jugador to the number of the collider
 * containing that point.
 */
using UnityEngine;

public class jugador : MonoBehaviour 
{
	public GameObject jugador1;
	public GameObject jugador2;
	public GameObject jugador3;
	
	BoxCollider2D pjugador1;
	BoxCollider2D pjugador2;
	BoxCollider2D pjugador3;
	
	
	void Start () 
	{
		pjugador1=jugador1.GetComponent<BoxCollider2D>();
		pjugador2=jugador2.GetComponent<BoxCollider2D>();
		pjugador3=jugador3.GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		tocandopantalla();
	}
	
	public void tocandopantalla()
	{
		int l = 0;
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			{
				l++;		
			} 
		}
		
		if (l > 0 || Input.GetMouseButtonDown(0))
		{	 
			Vector3 worldPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 v = new Vector2 (worldPos.x, worldPos.y);
			// These locals shadow the fields of the same names; when colliders overlap the later
			// check wins, so 3 beats 2 beats 1.
			bool jugador1= pjugador1.OverlapPoint(v);
			bool jugador2= pjugador2.OverlapPoint (v);
			bool jugador3= pjugador3.OverlapPoint (v);

			
			if (jugador1) {
				instanciador.jugador=1;
			}
			if (jugador2) {
				instanciador.jugador=2;
			}
			if (jugador3) {
				instanciador.jugador=3;
			}
			
		}
		
	}
	
	
	
}
