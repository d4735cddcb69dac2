/*
 * Spawner that waits until the Player is within 50 units. It then creates one Drone 20 units above
 * itself with its own rotation and destroys itself, so it spawns only once.
 */
using UnityEngine;

public class SummonerDrone : MonoBehaviour {
	 
	public  GameObject Drone;
	private float tempo =0;
	public GameObject Player;
	private Vector3 PosicaoInicial;
	
	
	// Use this for initialization
	void Start () {
	
	 			Player =  GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if(!Player){
			Player =  GameObject.Find("Player");
		}
		
		PosicaoInicial = transform.position;
		PosicaoInicial.y = transform.position.y + 20;
		
		if(Vector3.Distance(Player.transform.position,transform.position)<=50){
		Instantiate(Drone, PosicaoInicial, transform.rotation);
		Destroy(gameObject);
		}
	}
}
