/*
 * Moves the object along z from the Horizontal axis and turns it to face that way. On Jump it sets
 * an upward velocity, and a frame countdown limits how often jumps can happen.
 */
using UnityEngine;

public class Move : MonoBehaviour {

    public float velocidade;
    private static float puloAlt=0;
    private static bool pular=false;
	private Vector3 mover;
	bool rotacao=true;
	
    /// <summary>
    /// Static, so every Move instance shares one jump cooldown; a jump sets it to 20 frames and
    /// Update counts it down to 0.
    /// </summary>
    private static int timer = 5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float horizontal=Input.GetAxis("Horizontal");
		pular = Input.GetButtonDown("Jump");
		
		if(horizontal==0){
			rotacao=false;
		}else{
			rotacao=true;
		}
			
		if(horizontal >0 && rotacao ){
			transform.rotation = Quaternion.Euler (0,0,0);
		}else if(horizontal<0 && rotacao){
			transform.rotation = Quaternion.Euler (0,180,0);
		}
		
		if(pular && timer==0){


				puloAlt=15;
				mover=new Vector3(0,puloAlt,horizontal);
				rigidbody.velocity=mover*velocidade;
				timer = 20;
			
		}else{
			
			puloAlt=0;
			mover=new Vector3(0,0,horizontal);
			// Keeps the current vertical velocity so that gravity and an earlier jump carry on
			// while walking.
			rigidbody.velocity=mover*velocidade+new Vector3(0,rigidbody.velocity.y,0);
		}
		
		
		if(rigidbody.velocity.y==0 && timer==0){
				timer--;
		}
		timer--;
		if (timer < 0) timer = 0;
	}
}
