/*
 * On colliding with an object tagged Prekazka or Srdce, sends that object the React message, which
 * PrekazkaScript handles.
 */
using UnityEngine;

public class PlayerColiisionScript : MonoBehaviour
{
	
	void OnCollisionEnter2D ( Collision2D col){
		if(col.collider.CompareTag("Prekazka") || col.collider.CompareTag("Srdce") ) { 
			col.collider.gameObject.SendMessage("React");
		} 
	
	}
}
