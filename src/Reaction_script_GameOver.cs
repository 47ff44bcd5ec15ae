/*
 * Handles game-over messages: main menu loads scene 0, and restart reloads the current scene by
 * its loaded index.
 */
using UnityEngine;

public class Reaction_script_GameOver : MonoBehaviour {
	
	void ClickedMainMenu(){
		Application.LoadLevel(0);	
	}
	
	void ClickedRestart(){
		Application.LoadLevel(Application.loadedLevel);	
	}
	
}
