/*
 * Tracks health and shows it both as text and as this object's x scale. When health reaches zero,
 * it sends premena to premena_jezibaby, marks itself dead and calls Pohyb.Died. From then on, each
 * OnGUI call shows Game over, zeroes gravity, pins the player to its last live position and shows
 * the start panel.
 */
using UnityEngine;

public class ZivotScript : MonoBehaviour {

    float initSize;
    int health = 100;
	public bool dead = false;
	public GUIText gameover;
	 
	
	public Pohyb Pohyb;
	public Rigidbody2D player;
	public Transform player1;
	public premena_jezibaby premena;
	public Vector3 lastPos;
	
	
	void Start () {
		Pohyb =Pohyb.GetComponent<Pohyb>();
        initSize = transform.localScale.x;
        health = 100;
		RefreshHealth ();
    }

	void Update(){
		if(!dead){
			// The position is recorded only while alive, so after death OnGUI keeps returning the
			// player to this spot.
			lastPos = player1.position;
		}
	}

    public void Hit(int damage)
    {
        // Once dead, further hits are ignored, so Die and its premena message run only once.
        if(dead)
            return;

        health -= damage;
        RefreshHealth();
        if (health <= 0)
        {
            Die();
        }

    }
		
	void Die(){
		premena.SendMessage("premena");
        dead = true;
        Pohyb.Died();
	}
	
	public void Plus(int heal)
    {
        // Only a value of exactly 100 blocks healing; from 90, Plus(20) gives 110.
        if (health == 100) return;
        health += heal;
        RefreshHealth();
    }
	
	void OnGUI(){
		if(dead){
			gameover.text = "Game over";
			player.gravityScale = 0;
			player1.position=lastPos;
			Pohyb.StartGameButtonPanel.SetActive(true);
		}
	}
	void RefreshHealth(){
        guiText.text = "Health: " + health;
		Vector3 scale = transform.localScale;
		// Width follows health, e.g. initSize 4 at health 60 gives 4/100*60 = 2.4; because
		// initSize is a float, the division does not truncate.
		scale.x = initSize/100*health;
		transform.localScale =  scale;
	}
}
