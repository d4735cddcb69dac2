using UnityEngine;

public class collsao : MonoBehaviour {
	
	void   OnCollisionEnter ( Collision collision ){
	print("XXXXXXXXX");
	if(collision.gameObject.tag=="barreira"){
	
	}
	}
}
