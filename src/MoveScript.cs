/*
 * Rolls the ball with force from tilt plus keyboard axes, plays bounce sounds in the Level scene,
 * and sets MainScript.stopGame when the ball enters any trigger.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour {
	public float speed = 10.0f;
	public AudioClip bounceClip;
	float lastBounce;

	void Start () {
	}
	
	void Update () {
	}
	void FixedUpdate(){
		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x + Input.GetAxis("Horizontal");
		dir.z = Input.acceleration.y + Input.GetAxis ("Vertical");
		dir *= speed * Time.deltaTime;
		// Force is added only below speed 8 and while y is under 0.21. Example: tilt x 0.5, speed
		// 10 and a 0.02 s step give force 0.1.
		if(GetComponent<Rigidbody>().velocity.magnitude < 8) {
			if(transform.position.y < 0.21)
				GetComponent<Rigidbody>().AddForce(dir);
		}
	}
	void OnCollisionEnter (Collision collision)
	{
	
		float bounceForce = Vector3.Project(collision.relativeVelocity, collision.contacts[0].normal).magnitude;
		if (Application.loadedLevelName == "Level")
		{
			// The sound plays at most every 0.5 s unless the hit exceeds 3. A hit of 4 plays at
			// volume 0.5.
			if(Time.time > lastBounce + 0.50f || bounceForce > 3)
			{
				GetComponent<AudioSource>().volume = bounceForce / 8;				
				GetComponent<AudioSource>().PlayOneShot(bounceClip);
				lastBounce = Time.time;
			}
		}
	}
	void OnTriggerEnter(Collider collision) {
		Camera.main.GetComponent<MainScript>().stopGame = true;
	}
}
