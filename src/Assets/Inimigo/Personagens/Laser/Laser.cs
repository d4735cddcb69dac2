/*
 * Laser beam that rises 0.3 units per frame from where it spawned and turns back once more than 18
 * units up. It is destroyed when it returns to its start height, and touching the Protagonista
 * takes 10 Life and destroys it at once.
 */
using UnityEngine;

public class Laser : MonoBehaviour {
	
	 private float tempo = 0;
	 private int i=1;
	 private Vector3 PosicaoInicial;
	private GameObject go;
	private UnitPlayer UPlayer;
	// Use this for initialization
	void Start () {
	go= GameObject.Find("Player");
	UPlayer = go.GetComponent<UnitPlayer>();
	 PosicaoInicial = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(!go){
			go= GameObject.Find("Player");
			UPlayer = go.GetComponent<UnitPlayer>();
		}
		transform.Translate(0f,0.3f * i ,0f);
		
		if(transform.position.y > PosicaoInicial.y+18){
		// i flips between 1 and -1; the descent check below only runs after this flip.
		i=-i;
		}
		if(i == -1){
		if(transform.position.y <= PosicaoInicial.y){
		Destroy(gameObject);
		}
		}
		
	}

	
	 void OnCollisionEnter(Collision col) {  
        if(col.gameObject.tag=="Protagonista"){
			UPlayer.Life-=10;
        Destroy(gameObject);    
        }          
    }
	
	 void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Protagonista")
        {
            UPlayer.Life-=10;
		Destroy(gameObject);
        }
         
       
    }


}
