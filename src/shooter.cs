using UnityEngine;

public class shooter : MonoBehaviour {
	
	public GameObject kocka;
	public Transform NewText;
	public GameObject bullet;
	

	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Fire1"))
        {
			// Spawns one unit ahead along forward and pushes it with force 5000.
			GameObject thebullet = Instantiate(bullet,transform.position+transform.forward,transform.rotation) as GameObject;
			thebullet.rigidbody.AddForce(transform.forward*5000);
			audio.Play();
        }
	}
}
