using UnityEngine;

public class Pohyb_hranic : MonoBehaviour {

    public Transform PlayerRef;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 tmp = transform.position;
		// Only x follows the player; y and z keep the scene values.
		tmp.x = PlayerRef.position.x;
		transform.position = tmp;
	}
}
