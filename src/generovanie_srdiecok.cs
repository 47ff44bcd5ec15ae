/*
 * Spawns a batch of random hearts ahead of this trigger each time the player enters it, then moves
 * the trigger far ahead for the next batch.
 */
using UnityEngine;

public class generovanie_srdiecok : MonoBehaviour
{
	
	public GameObject[] srdce;
	public Vector3 lastPos;
	
	public float distance = 100;
	public float offset = 30;
	public int count = 10;	
	
	void GenerateSet(){
		for(int i=0;i<count;i++){
			Vector2 p = new Vector2();
			// With lastPos.x 0 and offset 30, the first heart is at x 30; distance is redrawn
			// between 9 and 10 before each later heart.
			p.x = lastPos.x+offset+i*distance;
			p.y = Random.Range(-10f,10f);
			GenerateSrdce(p);
			distance = Random.Range(9f,10f);
		}
	}

    void Start()
    {
        lastPos = transform.position;
    }
    void GenerateSrdce(Vector2 p)
    {
        Instantiate(srdce[Random.Range(0, srdce.Length)], p, Quaternion.identity);			
    }
	

	
	void OnTriggerEnter2D (Collider2D col){		
		if(col.CompareTag("Player")) {
			GenerateSet();
			lastPos = transform.position;
			// The extra factor of 10 spaces the triggers further apart, e.g. 10*9.5*10 = 950
			// units.
			lastPos.x += count*distance*10;
			transform.position=lastPos;
			
		}
	}
}
