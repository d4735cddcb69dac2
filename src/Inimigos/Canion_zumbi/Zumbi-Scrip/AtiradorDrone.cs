/*
 * Drone that drifts 0.05 units per frame along its local negative x and fires volleys from three
 * child muzzles. Each cycle sends three volleys of three bullets, nine in all, then restarts its
 * clock.
 */
using UnityEngine;

public class AtiradorDrone : MonoBehaviour {
	 public GameObject Bala;
	 private Transform Atirador_1;
	 private Transform Atirador_2;
	 private Transform Atirador_3;
	 private float tempo = 0; 
	 public float intervalo; 
	 private int tiro = 0;

    
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		tempo += Time.deltaTime;
		// The muzzles are found by these child paths every frame, so the hierarchy must keep these
		// names.
		Atirador_1 = transform.Find("C2/C1/Atirador1");  
		Atirador_2 = transform.Find("C2/Atirador2");
		Atirador_3 = transform.Find("C2/C3/Atirador3");
		
		transform.Translate(-0.05f,0f,0f);
		
		if(tempo >= intervalo){
			if(tiro == 0){
			Instantiate(Bala, Atirador_1.transform.position, Atirador_1.transform.rotation);
			Instantiate(Bala, Atirador_2.transform.position, Atirador_2.transform.rotation);
			Instantiate(Bala, Atirador_3.transform.position, Atirador_3.transform.rotation);
			tiro++;
			}
			// tiro steps through the volleys: with intervalo 1 they fire at 1.0, 1.3 and 1.6 s,
			// and the last resets tiro and tempo.
			if(tiro == 1 && tempo >= intervalo + .3f){  
			Instantiate(Bala, Atirador_1.transform.position, Atirador_1.transform.rotation);
			Instantiate(Bala, Atirador_2.transform.position, Atirador_2.transform.rotation);
			Instantiate(Bala, Atirador_3.transform.position, Atirador_3.transform.rotation);
			tiro++;
			}
			if(tiro == 2 && tempo >= intervalo + .6f){
			Instantiate(Bala, Atirador_1.transform.position, Atirador_1.transform.rotation);
			Instantiate(Bala, Atirador_2.transform.position, Atirador_2.transform.rotation);
			Instantiate(Bala, Atirador_3.transform.position, Atirador_3.transform.rotation);
			tiro = 0;
			tempo =0;
			}
		}
	}
	
	
	
}
