using UnityEngine;

public class Hudba : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Play would restart a playing clip, so it starts only one that isn't playing.
		if (!audio.isPlaying)
			audio.Play();
	}
}
