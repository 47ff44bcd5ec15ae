/*
 * On a 2D collision, calls ZivotScript.Hit(20) for objects tagged Prekazka and
 * ZivotScript.Plus(20) for those tagged Srdce; any other tag is ignored.
 */
using UnityEngine;

public class Colízia : MonoBehaviour {

    public ZivotScript ZivotScript;
	
    void OnCollisionEnter2D (Collision2D col){
        if (col.collider.CompareTag("Prekazka")) { 
            ZivotScript.Hit(20); 
        } 
        if (col.collider.CompareTag("Srdce")) { 
            ZivotScript.Plus(20);
        } 	
	}
}
