/*
 * On the premena message, destroys the jezibaba SpriteRenderer component and sends hmla to the
 * hmla_zaba, which spawns its particles.
 */
using UnityEngine;

public class premena_jezibaby : MonoBehaviour {

    public GameObject particles;
    public SpriteRenderer jezibaba;
    public hmla_zaba hmla;

    void premena()
    {
        Destroy(jezibaba); hmla.SendMessage("hmla");
        }
  
}
