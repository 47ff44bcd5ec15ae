/*
 * Spawns a batch of random obstacles ahead of this trigger each time the player enters it, speeds
 * the player up, then moves the trigger forward so the next batch follows.
 */
using UnityEngine;

public class generovanie_prekazok : MonoBehaviour
{

	public Pohyb Pohyb;
	
	public GameObject[] prekazka;
	public Vector3 lastPos;
	
	public float distance = 10;
	public float offset = 30;
	public int count = 10;	
	
	void GenerateSet(){
		for(int i=0;i<count;i++){
			Vector2 p = new Vector2();
			// With lastPos.x 0 and offset 30, the first obstacle is at x 30. distance is redrawn
			// between 9 and 10 before each later step, so a draw of 9.5 puts the next one at 39.5.
			p.x = lastPos.x+offset+i*distance;
			p.y = Random.Range(-10f,10f);
			GeneratePrekazka(p);
			distance = Random.Range(9f,10f);
		}
	}

    void Start()
    {
		Pohyb = Pohyb.GetComponent<Pohyb>();
        lastPos = transform.position;
    }
    void GeneratePrekazka(Vector2 p)
    {
        Instantiate(prekazka[Random.Range(0, prekazka.Length)], p, Quaternion.identity);			
    }
	

	
	void OnTriggerEnter2D (Collider2D col){		
		if(col.CompareTag("Player")) {	
			// Each pass raises speed by 10%, e.g. from 150 to 165.
			Pohyb.speed = Pohyb.speed * 1.1f;
			GenerateSet();
			lastPos = transform.position;
			// Moves ahead by count times the last drawn distance, e.g. 10*9.5 = 95 units.
			lastPos.x += count*distance;
			transform.position=lastPos;
			
		}
	}
}
