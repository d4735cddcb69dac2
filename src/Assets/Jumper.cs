/*
 * Hopping enemy pushed along z by a constant force and launched upward every 100 frames with its
 * direction flipped. A separate frame counter slams it down, and two player-bullet hits destroy
 * it.
 */
using UnityEngine;

public class Jumper: MonoBehaviour
{
	public GameObject jumper;
	public bool dir;
	private int timer = 100;
	private int timer2 = 140;
	private float jumperHP = 2;
	
	void Start()
	{
	
	}
	
	void Update()
	{
		if(dir==false){
		jumper.rigidbody.AddForce(0,0,-20f);
		}
		else{
		jumper.rigidbody.AddForce(0,0,20f);
		}
		timer--;
		timer2--;
		
		if(timer<=0){
		timer = 100;
			if(dir == true){
			jumper.rigidbody.velocity = new Vector3(0,50);
			dir = false;
			}
			else{
			jumper.rigidbody.velocity = new Vector3(0,50);
			dir = true;
			}
		}
		
		// timer2 starts at 140, so the first slam lands 40 frames after the first jump.
		if(timer2<=0){
			jumper.rigidbody.velocity = new Vector3(0,-50);
			timer2 = 100;		
		}
		
		if(jumperHP<=0){
			Destroy(this.gameObject);
		}
		
		
	}
	
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "BalaProtagonista"){
			jumperHP--;
			Destroy(col.gameObject);
		}
	}
		
		
}
