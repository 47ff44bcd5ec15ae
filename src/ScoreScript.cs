/*
 * When an object tagged Player enters this trigger, adds one point through Pridanie_Score.AddScore
 * and destroys the colider1 component.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {
	
    public Collider2D colider1;
    void OnTriggerEnter2D( Collider2D col){
        if (col.CompareTag("Player")) {
			print ("Adding score");
			Pridanie_Score.AddScore ();
            Destroy(colider1);
        }
	}
}
