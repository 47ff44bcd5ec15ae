using UnityEngine;

public class Pohyb : MonoBehaviour
{
	public GameObject StartGameButtonPanel;

	public GameObject ohenmetly;
	private bool android = false;
	
	public bool died=false;
	private bool started=false;
	 
	private bool didflap;
	private float flapAmount=10.0f;
	public float speed=150.0f;

	void Start ()
	{
		ohenmetly.SetActive(false);
		StartGameButtonPanel.SetActive(false);
        if (Application.platform == RuntimePlatform.Android)
        {
            android = true;
        }
        else
        {
            android = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
        
		//First check if we are started
		if(!started)
		{
			if(!android){
				// Before start, the first click, space or touch begins the game and also flaps
				// once.
				if (Input.GetMouseButtonDown(0)||Input.GetKeyDown(KeyCode.Space)) {
					StartGame();
			     }
			}
			else
			{
				if(Input.touches.Length>0) {
					StartGame();
				 }
			}
			// Nothing else runs until started, so the player hangs without gravity.
			return;
		}
		if(didflap){
			ohenmetly.SetActive(false);
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
		
		// After death horizontal motion is zeroed but vertical velocity is kept.
		if(died){
			Vector3 vel2 = rigidbody2D.velocity;
			vel2.x=0.0f;
			rigidbody2D.velocity=vel2;
			return;
		}
		
		Vector3 vel = rigidbody2D.velocity;
		print(vel);
		if(!android){
			if ( Input.GetMouseButtonDown(0)||Input.GetKeyDown(KeyCode.Space)) {
				vel=Flap(vel);
			}
		} else {
			// Only a touch that begins in this frame flaps, so holding a finger flaps once.
			if(Input.touches.Length>0 && Input.touches[0].phase==TouchPhase.Began) {
				vel=Flap(vel);
		 }		
		}
		// Speed is per physics step, e.g. 150 at the fixed 0.02 s gives 3 units per second at any frame rate.
		vel.x=speed*Time.fixedDeltaTime;
		rigidbody2D.velocity=vel;
		RotateMe(vel.y);
		
	
			
	}
	void StartGame(){
		started=true;
		// Gravity is switched on only here, so the body falls only once the game starts.
		rigidbody2D.gravityScale=2.5f;
		Vector3 vel = rigidbody2D.velocity;
		vel=Flap(vel);
		rigidbody2D.velocity=vel;	
	}
	void RotateMe (float y){
		if(y>=0.0f){
			transform.rotation=Quaternion.Euler(0,0,0);
		} else {
			// Lerp clamps -y to 0..1, so any fall of 1 or faster tilts to -45 degrees.
			float angle = Mathf.Lerp(0,-45,-y);
			transform.rotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,0,angle),0.05f);
		}
	}
	Vector3 Flap(Vector3 v){
		ohenmetly.SetActive(true);
		didflap=true;
		// A flap sets upward velocity to 10 instead of adding to it.
		v.y = flapAmount;
		return v;
	}
	public void Died(){
		died=true;
	}
}
