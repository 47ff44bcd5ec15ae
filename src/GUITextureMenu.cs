/*
 * Drives a menu of GUITexture buttons. Each frame, a button under the mouse shows button_down and
 * every other button shows button_up. Releasing the mouse over a button sends a Clicked message,
 * chosen by that button's name, to the object named Reaction.
 */
using UnityEngine;

public class GUITextureMenu : MonoBehaviour
{
	public GUITexture[] buttons;
	public Texture2D button_up;
	public Texture2D button_down;
	
	private bool mobile = false;
	private bool down = false;


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 point = Input.mousePosition;
		// GetMouseButtonUp is true only in the frame the button is released, so a click fires
		// once, on release.
		if (Input.GetMouseButtonUp (0)) {
			down = true;
		} else {
			down = false;
		}
		
		foreach(GUITexture b in buttons){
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
		// Names not listed fall through and do nothing; if no object named Reaction exists, Find
		// returns null and the SendMessage call throws.
		switch (nam) {
		case "Start_tlacitko":
			GameObject.Find ("Reaction").SendMessage ("ClickedStart");
			break;
		case "Exit_tlacitko":
			GameObject.Find ("Reaction").SendMessage ("ClickedExit");
			break;
		case "Options_tlacitko":
			GameObject.Find ("Reaction").SendMessage ("ClickedOptions");
			break;
		case "Back_tlacitko":
			GameObject.Find ("Reaction").SendMessage ("ClickedBack");
			break;
		}
	}
}
