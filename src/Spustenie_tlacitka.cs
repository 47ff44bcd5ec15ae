/*
 * Handles hover and release for the game-over buttons in the same way as the main menu.
 * MainMenu_Tlacitko and Restart_Tlacitko send ClickedMainMenu or ClickedRestart to the object
 * named Reaction.
 */
using UnityEngine;

public class Spustenie_tlacitka : MonoBehaviour
{
	public GUITexture[] buttons;
	public Texture2D button_up;
	public Texture2D button_down;

	
	private bool down = false;

	
	// Update is called once per frame
	void Update ()
	{
		Vector3 point = Input.mousePosition;
		// Only the release frame counts as a click, so holding the button fires nothing.
		if (Input.GetMouseButtonUp (0)) {
			down = true;
		} else {
			down = false;
		}
		
		foreach(GUITexture b in buttons){
			// Every button is rechecked each frame, so a button stays in button_down until the
			// cursor leaves it.
			if (b.GetScreenRect ().Contains (point)) {
				b.texture = button_down;
				if (down) {
					React (b.name);	
				}
			} else {
				b.texture = button_up;
			}
		}
	
	}
	void React (string nam)
	{
		// Any other button name is ignored.
		switch (nam) {
		case "MainMenu_Tlacitko":
			GameObject.Find ("Reaction").SendMessage ("ClickedMainMenu");
			break;
		case "Restart_Tlacitko":
			GameObject.Find ("Reaction").SendMessage ("ClickedRestart");
			break;
		}
	}
}
