/*
 * On React, spawns the parts prefab at this position, removes that copy after two seconds, and
 * destroys this object.
 */
using UnityEngine;

public class PrekazkaScript : MonoBehaviour {
	
	public GameObject parts;
	
	void React ()
	{
		print ("destroyed");
		GameObject p = Instantiate(parts,transform.position,Quaternion.identity) as GameObject;
		Destroy (p,2f);
		Destroy (gameObject);
	}
}
