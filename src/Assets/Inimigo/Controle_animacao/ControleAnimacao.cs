using UnityEngine;

public class ControleAnimacao : MonoBehaviour {

	public Unit unit;
	public	Animator Protagonista;
	public  float tempo;
	private float i=0f;
	public int abaixar=0;
	public bool Parado,Pulando=false;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		tempo += 1 * Time.deltaTime;
		
		// Vertical speed of 2 or more counts as rising and -5 or less as falling. In between, the
		// jump layer only fades once grounded.
		if(unit.Gravity.y>=2 || unit.Gravity.y<=-5){
		i=1;
		Pulando =true;
			if(unit.Gravity.y>=2){
			Protagonista.SetLayerWeight(2,1);
			Protagonista.SetInteger("Pulando",1);
			Protagonista.SetInteger("atirando",3);
			
			}
			if(unit.Gravity.y<=-5){
			Protagonista.SetLayerWeight(2,1);
			Protagonista.SetInteger("Pulando",2);
			Protagonista.SetInteger("atirando",3);
			}
			}else{
			if(unit.ControllerUnit.isGrounded){
				// Layer 2 weight drops 0.2 per grounded frame, so from 1 it fades out over about
				// five frames.
				if(i>0){
				i-=0.2f;
				}
				Protagonista.SetLayerWeight(2,i);
				Pulando =false;
			}
				
				
			}
			
			// Ground animations are driven only while not jumping.
			if(!Pulando){
			//Verifica se esta andando ou não
				if(Input.GetKey (KeyCode.RightArrow)||Input.GetKey (KeyCode.LeftArrow)){
					Parado = false;
				}else{
					Parado = true;
				}
		
					
			//Animacao de tiro em pão	
				if(Input.GetKey (KeyCode.Z)&&!Parado){
					Protagonista.SetInteger("atirando",1);
				}else{
					Protagonista.SetInteger("atirando",0);
				}
			
			//Verifica se esta andando e atirando ou não e chama a devida animacao 
				if(Input.GetKey (KeyCode.Z)&&Parado){
					if(abaixar == 1)
					{	
						Protagonista.SetInteger("atirando",3);
					}else{
						Protagonista.SetInteger("animacao",3);
					}
				}else{
					Protagonista.SetInteger("animacao",0);	
				}
			
			//Abaixar
				if (Input.GetKey (KeyCode.DownArrow)){
					Protagonista.SetInteger("animacao",2);
					abaixar = 1;
				}
				// abaixar clears only on key release, so crouch stays set while the key is held.
				if (Input.GetKeyUp (KeyCode.DownArrow)){
					abaixar = 0;
				}
			
			//Controle da animacao andando, correndo, agachado
				if(Input.GetKey (KeyCode.RightArrow)||Input.GetKey (KeyCode.LeftArrow)){
					if (abaixar != 1){
						Protagonista.SetInteger("animacao",1);	
					}
				}else{
					// Skips idle while Z is held, so the standing-shot animation 3 set above is
					// kept.
					if(abaixar!=1 && !Input.GetKey (KeyCode.Z)){
						Protagonista.SetInteger("animacao",0);
					}
				}
				
				
				
			}
				
			


	}
}
