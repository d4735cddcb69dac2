/*
 * Enemy drone that moves along its forward axis, turns toward the player on z every few seconds,
 * sweeps its gun, fires every half second and adds a point to the shared Pontuacao score when
 * destroyed. Update drives it all, and the i and PodeAtirar flags keep the timed coroutines from
 * overlapping.
 */
using System.Collections;
using UnityEngine;


public class Drone2: MonoBehaviour
{
	public GameObject Protagonista;
	public GameObject Bala;
	public GameObject Arma;
	Transform NovaRotacao;
	public GameObject Atirador;
	public Transform Alvo;
	public int Direcao;
	public float Velocidade;
	public Pontuacao Pont;
	/// <summary>
	/// Each BalaProtagonista hit removes 10, so the drone dies on the second hit.
	/// </summary>
	float LifeDrone = 20;
	bool PodeAtirar = true;
	public int i = 1;
	public int j = 1;
	
	void Start ()
	{
		Protagonista= GameObject.Find ("Player");
		Alvo = Protagonista.transform;
		Pont = GameObject.Find("Pontos").GetComponent<Pontuacao>();
	}
	
	void Update()
	{
		if(LifeDrone<=0)
		{
			Pont.p++;
			Destroy (gameObject);
		}
		
		 if(Protagonista!=null)
		{
		// VerificaPosicao sets i to 0 at once, so only one check runs at a time, and the next one
		// starts about 5.5 s later.
		if(i==1) 
			StartCoroutine(VerificaPosicao());
		Movimentar ();
		StartCoroutine(GirarArma());
			if(PodeAtirar) {
			StartCoroutine (Atirar ());
        }
		}
	}
	
	
	IEnumerator VerificaPosicao() {
		i=0;
		yield return new WaitForSeconds(5f);		
		Vector3 ROT;		
		// A drone at or ahead of the player on z turns 180 degrees back toward it; otherwise it
		// faces +z.
		if(transform.position.z>=Protagonista.transform.position.z){
			ROT = new Vector3(0f,180f,0);		
		}
		else {
			ROT = new Vector3(0f,0f,0);		
		}					
		iTween.RotateTo (gameObject, ROT, 1);
		Velocidade = 0;
		collider.enabled = false;
		
		yield return new WaitForSeconds (0.5f);
		collider.enabled = true;
		
		Velocidade = 0.25f;
		i=1;
	}
	
	void Movimentar ()
	{
			
			transform.Translate (0, 0, Velocidade);
		
	}
	
	IEnumerator GirarArma() {     
		Arma.transform.Rotate (0.7f*j,0,0);
		
		// This compares the quaternion x component, not an angle in degrees, and crossing either
		// bound reverses the sweep.
		if(Arma.transform.localRotation.x>=0.5 || Arma.transform.localRotation.x<=0.005f){
		j=-j;      
			}
		yield return new WaitForSeconds (0f);
	}
	
	IEnumerator Barreira() {
		Vector3 ROT;

		
		if(transform.rotation.y==0){
			ROT = new Vector3(0f,180f,0);
		}
		else {
			ROT = new Vector3(0f,0f,0);
		}
		collider.enabled = false;
		iTween.RotateTo (gameObject, ROT, 1);
		
		yield return new WaitForSeconds (0.5f);
		collider.enabled = true;
	}
	
	
IEnumerator Atirar () {				
		PodeAtirar = false;
		Instantiate (Bala, Atirador.transform.position, Atirador.transform.rotation);
		audio.Play();
		yield return new WaitForSeconds (0.5f);
		PodeAtirar = true;
 }

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "BalaProtagonista"){
			LifeDrone = LifeDrone - 10;
			Destroy(col.gameObject);
			}
	}


	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Barreira") {
		StartCoroutine(Barreira());
		}
	}
}
