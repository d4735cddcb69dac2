/*
 * Fires the player's shot prefab with a sound, facing the direction of the last arrow key pressed.
 */
using UnityEngine;


public class Shooting : MonoBehaviour {
	
	public ControleAnimacao CtrlAnimacao;
	
	public GameObject shot;
	public Quaternion RotacaoBala;
	private float tempo;
	
	void Start () {
	}
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.LeftArrow)){
		RotacaoBala = Quaternion.Euler(0,180,0);
		}
		if(Input.GetKeyDown(KeyCode.RightArrow)){
		RotacaoBala = Quaternion.Euler(0,0,0);
		}
		
		if(Input.GetButton("Fire1")){
		tempo+=Time.deltaTime;
			// Holding Fire1 fires at most once every 0.15 s; releasing resets the timer, so a new
			// press also waits 0.15 s.
			if(tempo>=0.15){
			Disparar();
			tempo=0;
			}					
		}

		if(Input.GetButtonUp("Fire1")){
		tempo=0;
		}
		
	}
	
	void Disparar (){
	Instantiate(shot, this.transform.position, RotacaoBala);
	audio.Play();
	}
}
