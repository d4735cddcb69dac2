using UnityEngine;

public class ArmadilhaLaser : MonoBehaviour {
	public GameObject Laser;
	public GameObject Pai;
	private float tempo; 
	public float Intervalo; 
	public Quaternion Rotacao;
    
	// Use this for initialization
	void Start () {
		
		// Computed once, from the parent's yaw minus 90 degrees. Later turns of the parent do not
		// affect lasers.
		Rotacao = Quaternion.Euler(0, Pai.transform.rotation.eulerAngles.y-90, 0); 
		
	}
	
	// Update is called once per frame
	void Update () {
	 
		tempo += Time.deltaTime;	
		
		if(tempo >= Intervalo){
		Instantiate(Laser, transform.position, Rotacao);
		// Reset to 0, so time past Intervalo is dropped.
		tempo = 0;
		}
		
		
		
	}
}
