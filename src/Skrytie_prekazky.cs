/*
 * When anything enters this trigger, shifts this sprite to the right by an amount based on its
 * width.
 */
using UnityEngine;

public class Skrytie_prekazky : MonoBehaviour {

    void OnTriggerEnter2D (Collider2D col){
		Bounds bounds = GetComponent<SpriteRenderer>().bounds;
		float width = bounds.size.x;
		Vector3 P = transform.position;
		// A sprite 10 units wide moves by 2*10-5 = 15 units.
		P.x += ( 2* width - 5 );
		transform.position = P;
	}
}
