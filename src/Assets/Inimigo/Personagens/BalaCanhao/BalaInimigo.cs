/*
 * Enemy bullet that moves 0.5 units per frame along local y and removes itself after 3 s or on
 * hitting Cenario. On touching the Protagonista it takes 10 Life, plays its sound and is
 * destroyed.
 */
using UnityEngine;

public class BalaInimigo : MonoBehaviour {
	
	private UnitPlayer UPlayer;
	private GameObject go;
	// Use this for initialization
	void Start () {
		go= GameObject.Find("Player");
		UPlayer = go.GetComponent<UnitPlayer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Looks the Player up again when the reference is gone, so the damage in OnTriggerEnter
		// has a target.
		if(!go){
			go= GameObject.Find("Player");
			UPlayer = go.GetComponent<UnitPlayer>();
		}
	   transform.Translate(0f,0.5f,0f);
	    Destroy (gameObject, 3);
	}

	 void OnCollisionEnter(Collision col) {  
        if(col.gameObject.tag=="Cenario"){
        Destroy(gameObject);    
        }         
    
    }

	 void OnTriggerEnter(Collider other)
    {
	   
  
        if (other.gameObject.tag == "Protagonista")
        {
            UPlayer.Life-=10;
	    audio.Play();
	    Destroy(gameObject);
        }

        if (other.gameObject.tag == "Cenario")
        {
            Destroy(gameObject);
        }
         
       
    }

}
