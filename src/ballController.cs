/*
 * Keeps the ball moving at a fixed speed after each bounce, plays hit sounds, and on a lost ball
 * cuts a life and resets the speed.
 */
using UnityEngine;

public class ballController : MonoBehaviour {

	public AudioClip wallSound;
	public AudioClip brickSound;
	public AudioClip paddleSound;



	public float ballSpeed=20.0f;
		
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision target)
	{
		Vector3 v =GetComponent<Rigidbody>().velocity;

		if(target.transform.tag=="Wall"){
			GetComponent<AudioSource>().PlayOneShot(wallSound);
		}

		if(target.transform.tag=="Player"){
			GetComponent<AudioSource>().PlayOneShot(paddleSound);

 		        // Steers by the offset from the paddle centre: hitting 0.5 right of centre adds 4
 		        // to x.
 		        v.x += (transform.position.x - target.transform.position.x) * 8f;  
		  }	   
		
		if(target.transform.tag=="BallLost"){

			ScoreScript.Lives--;
			SendMessageUpwards("ballLost");

		}

		// Only the direction is kept, so a collision never changes the speed itself.
		v.Normalize();
		v*=ballSpeed;
		GetComponent<Rigidbody>().velocity=v;
		ballSpeed *= 1.001f;

	}

	public void setBallSpeed()
	{

		ballSpeed = 12f;
		Vector3 v=GetComponent<Rigidbody>().velocity;
		v.Normalize();
		v*=ballSpeed;
		GetComponent<Rigidbody>().velocity=v;


	}
	public void stopBall()
	{
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
	}

	void ballLost()
	{
		setBallSpeed();
		// At zero lives the ball is hidden rather than relaunched.
		if(ScoreScript.Lives==0)
			gameObject.SetActive(false);
	}








}
