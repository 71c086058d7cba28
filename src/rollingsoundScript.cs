/*
 * Sets the rolling sound volume to the parent rigidbody's horizontal speed divided by 8, so speed
 * 8 plays at full volume. The sound is muted while MainScript.paused is set.
 */
using UnityEngine;

public class rollingsoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().volume = 0.0f;
	}
	
	void FixedUpdate () {
		if(Camera.main.GetComponent<MainScript>().paused)
		{
			GetComponent<AudioSource>().volume = 0.0f;
		}
		else
		{
			Vector3 vel = new Vector3(transform.parent.GetComponent<Rigidbody>().velocity.x, 0, transform.parent.GetComponent<Rigidbody>().velocity.z);
			GetComponent<AudioSource>().volume = vel.magnitude / 8;
		}
	}
}
