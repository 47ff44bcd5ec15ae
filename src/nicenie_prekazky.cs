/*
 * Destroys any object tagged Prekazka or Srdce that enters this trigger.
 */
using UnityEngine;

public class nicenie_prekazky : MonoBehaviour {

    void OnTriggerEnter2D (Collider2D col){
        if (col.CompareTag("Prekazka") || col.CompareTag("Srdce")) {  
			if(col != null)
				Destroy(col.gameObject);
        }
	}
}
