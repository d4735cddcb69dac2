/*
 * Prints a marker line to the console on every collision this object receives.
 */
using UnityEngine;

public class Colisao : MonoBehaviour {
	
	void   OnCollisionEnter ( Collision collision ){
	print("XXXXXXXXX");
	if(collision.gameObject.tag=="barreira"){
	
	}
	}
}
