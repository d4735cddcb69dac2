/*
 * Sets the Animator's animacao integer from the arrow keys each frame: 1 while Right is held, 2
 * while Down is held, and 0 otherwise.
 */
using UnityEngine;

public class AnimacoesEnemy : Enemi {
	
	public	Animator Protagonista;
	
	public float tempo;
	public bool EstaCorrendo;
	public bool EstaAbaixado;
	public bool EstaAtirando;
	public bool EstaPulando;
	public float i;
	public float j;
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	 
		// The flags are rebuilt every frame, so they reflect only the keys held now.
		EstaCorrendo = false;
		EstaAbaixado = false;
		EstaAtirando = false;
		EstaPulando = false;
		
		if (Input.GetKey (KeyCode.RightArrow)){
			
		Protagonista.SetInteger("animacao",1);	
		EstaCorrendo = true;
						
		}
		
		// Checked after Right, so holding both keys ends the frame with 2.
		if (Input.GetKey (KeyCode.DownArrow)){
		Protagonista.SetInteger("animacao",2);
		EstaAbaixado = true;
			
		}
		
		if (!EstaCorrendo && !EstaAbaixado){
			
		Protagonista.SetInteger("animacao",0);	
					
		}	
			
		
	}
}
