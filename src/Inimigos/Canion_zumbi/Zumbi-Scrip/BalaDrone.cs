/*
 * Drone bullet that moves 0.3 units per frame along local negative y and is scheduled for removal
 * after 2 s. On touching the Protagonista it takes 10 Life, plays its sound and is destroyed.
 */
using UnityEngine;

public class BalaDrone : MonoBehaviour {
	private UnitPlayer UPlayer;
	private GameObject go;
	// Use this for initialization
	void Start () {
	go= GameObject.Find("Player");
	UPlayer = go.GetComponent<UnitPlayer>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(0f,-.3f,0f);
		Destroy (gameObject, 2);
	}
	 void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Protagonista")
        {
            UPlayer.Life-=10;
	    audio.Play();
	    Destroy(gameObject);
        }
         
       
    }
	
	
}
