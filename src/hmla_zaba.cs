/*
 * On the hmla message, spawns the particles prefab at this position and destroys that copy after
 * two seconds.
 */
using UnityEngine;

public class hmla_zaba : MonoBehaviour {
	
	public  GameObject particles;
	
	void hmla ()
	{
		GameObject p = Instantiate(particles,transform.position,Quaternion.identity) as GameObject;
		Destroy (p,2f);
	}
}
