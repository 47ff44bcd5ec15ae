/*
 * Receives menu click messages: Start loads scene 1, Options loads scene 2, Back loads scene 0,
 * and Exit quits the application.
 */
using UnityEngine;

public class Reaction_script : MonoBehaviour {
	
	void ClickedStart(){
		Application.LoadLevel(1);	
	}

	void ClickedExit(){
		Application.Quit();	
	}

	void ClickedOptions(){
		Application.LoadLevel(2);	
	}

	void ClickedBack(){
		Application.LoadLevel(0);	
	}
}
