/*
 * On start, shows the saved highscore in this object's guiText, or 0 if none is stored.
 */
using UnityEngine;

public class Highscore_script : MonoBehaviour {


    void Start()
    {
        int highscore = PlayerPrefs.GetInt("highscore", 0);
        guiText.text = "Highscore: " + highscore;
    }
}
