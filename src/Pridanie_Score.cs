/*
 * Keeps one static score for all instances. AddScore increments it and flags a change, Update
 * redraws guiText only when flagged, and OnDestroy stores the score as highscore if it is higher.
 */
using UnityEngine;

public class Pridanie_Score : MonoBehaviour {
	
	static int score = 0;
	static bool changed = false;
	
	void Start ()
	{
        // The static would otherwise keep its value across scene reloads.
        score = 0;
	}
	
	void Update () {
		if(changed){
			changed=false;
			guiText.text="Score: "+score;
		}
	}
	void OnDestroy()
	{
		int highscore = PlayerPrefs.GetInt("highscore", 0);
		if (score > highscore) {
			PlayerPrefs.SetInt("highscore", score);
		}
	}
	public static void AddScore ()
	{
        score++;
		changed = true;		
	}
}
