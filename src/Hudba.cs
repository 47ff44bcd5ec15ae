using UnityEngine;

public class Hudba : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Play restarts the clip each frame it is called.
		audio.Play();
	}
}
