/*
 * Loads the scene at build index 0 when a ClickedMainMenu message reaches this object.
 */
using UnityEngine;

public class NavratDoMenu : MonoBehaviour
{
	
    void ClickedMainMenu()
    {
        Application.LoadLevel(0);	
    }
}
