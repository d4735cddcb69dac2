/*
 * Enemy that faces and walks toward the Player along z and stands still while far away. Once
 * within 30 units it switches for good to attacking in place with timed shots. Update builds Move
 * from velocidade and direcao before the state methods change them, so their changes apply on the
 * next frame; base Update then adds gravity and moves. tempo is shared by the stop check and the
 * attack cycle.
 */
using UnityEngine;
using System.Collections;

public class EnemiAi : Enemi {
  public	Animator Protagonista;
	public float Distance;
	public float tempo;
	public float velocidade;
	public int direcao;
	public int piu;
	public GameObject Player;
	public Vector3 PosicaoAnterior ;
	public bool EstaAtirando;
	public bool EncontrouPlayer;
	public GameObject Atirador;
    public GameObject Bala;
    
    public override void Start()
	{
		base.Start();
		Player = GameObject.Find("Player"); 
        piu = 1;
		velocidade = 0.5f;
		direcao = -1;
	}

    public override void Update() {
        
        // Example: velocidade 0.5, direcao -1 and the base MoveSpeed 0.5 give -0.25 units per
        // second along z, before gravity.
        Move = new Vector3(0 , 0,velocidade * direcao); 
		if(this.transform.position.z>Player.transform.position.z){
		this.transform.rotation = Quaternion.Euler(0,180 * piu,0);
		}else{
		this.transform.rotation = Quaternion.Euler(0,0 * piu,0);
		}
		 
		Distance = Vector3.Distance(this.transform.position,Player.transform.position);
		
		if(Distance <= 45 && Distance > 30 && EncontrouPlayer){
		Correr();	
		}
		if(Distance > 45 && !EncontrouPlayer){
		Parado();	
		}
		
		if(this.transform.position.z<Player.transform.position.z){
		direcao = 1;	
		}else{
		direcao = -1;	
		}
		
		if(Distance <= 30 && !EncontrouPlayer){
		VerificarSeEstaParado();	
		}
		
		
		if(EncontrouPlayer){
		Ataca();	
		}
		if(!EncontrouPlayer){
		Patrulha();	
		}
		
		// Once Distance drops to 30 or less this latches true; nothing here sets it back.
		VerificaSeEncontrouPlayer();
		
		
        base.Update();
        
		
		
		
    }

	
	
	void OnTriggerEnter(Collider other) {
		
    
    
    }
	
	
	
	public void VerificaSeEncontrouPlayer(){
		if(Distance <= 30){
		EncontrouPlayer = true;	
		}
		
		
		
		
	}
	
	
	public void Correr(){
		Protagonista.SetInteger("animacao",1);
		velocidade = 0.5f;
		
	}

	public void Patrulha(){
		Protagonista.SetInteger("animacao",1);	
		velocidade = 0.5f;
	}
	
	public void Parado(){
		Protagonista.SetInteger("animacao",0);	
		velocidade = 0;
	}
	
	/// <summary>
	/// The attack cycle runs on tempo. Under 3 s it keeps animacao 3 and shoots. From 3 s it sets
	/// animacao 2, from 5 s it also shoots with atirando 3, and at 7 s atirando clears and the
	/// cycle restarts.
	/// </summary>
	public void Ataca(){
		velocidade = 0;
		tempo += 1*Time.deltaTime;
		
		if(tempo >=  3){
		Protagonista.SetInteger("animacao",2);
			if(tempo >=  5){
			
			if(!EstaAtirando){
			StartCoroutine(Disparar ());
			}
			
			Protagonista.SetInteger("atirando",3);
			}
			if(tempo >=  7){
			Protagonista.SetInteger("atirando",0);
			tempo = 0;
			}
		
		}else{
		Protagonista.SetInteger("animacao",3);	
		
		
			if(!EstaAtirando){
			StartCoroutine(Disparar ());
			}
			
			
			
		}
		
		
		
	}
	
	 /// <summary>
	 /// EstaAtirando guards the callers, so at most one shot is pending at a time; the bullet
	 /// spawns 0.3 s after the start, at the shooter's transform.
	 /// </summary>
	 IEnumerator Disparar(){
		 
		EstaAtirando = true; 
		yield return new WaitForSeconds(.3f);
		Instantiate(Bala, Atirador.transform.position, Atirador.transform.rotation);
		EstaAtirando = false; 
		
    }
	
	public void VerificarSeEstaParado(){
		
		PosicaoAnterior.z = this.transform.position.z;
		
		tempo += 1*Time.deltaTime;
		
		if(tempo >=  .5f){
		
			if(this.transform.position.z == PosicaoAnterior.z){
			EstaAtirando = true;
			Protagonista.SetInteger("animacao",3);
			velocidade = 0f;
			tempo = 0f;
			}
			
		}
		
		
	
	}
	
	
}
