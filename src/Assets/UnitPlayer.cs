using UnityEngine;


public class UnitPlayer : Unit 
{
	public float Life = 100;
	Quaternion NovaRotacao;
	Vector3 Correcao; 
	public ControleAnimacao ContAnimacao; // Script de Controle de Animação do Protagonista
	public bool Morreu = false;

	public override void Start()
	{
		base.Start();
	}
	public override void Update()
	{
		
	if(Life<=0){
		Morreu = true;
		// Destruction is delayed by 1 s. Update keeps calling Destroy every frame until then.
		Destroy(this.gameObject,1f);
		}
	
	// The player is pinned to this x each frame, so any horizontal input along x is cancelled and
	// movement stays in the scene's z plane.
	if(transform.position.x!=-11.96776f){
		Correcao = transform.position;
		Correcao.x=-11.96776f;
		transform.position=Correcao;
		}
	
	if (Input.GetKeyDown(KeyCode.RightArrow) ){
		NovaRotacao = Quaternion.Euler(0,0,0);
		transform.rotation =  NovaRotacao;
	}
	if (Input.GetKeyDown(KeyCode.LeftArrow) ) {
		NovaRotacao = Quaternion.Euler(0,180,0);
		transform.rotation =  NovaRotacao;
	}
	
		// Movement is zeroed whenever abaixar is non-zero.
		if(ContAnimacao.abaixar==0){
		Move = new Vector3(	 (Input.GetAxis("Horizontal"))	,0, Input.GetAxis("Vertical")); // correção para ele andar no eixo Z e não no X ou Y no cenário 3D
		}
		else {
		Move = new Vector3(0,0, 0);
		}
		// The jump request is set only while grounded. Unit clears it when applied.
		if(Input.GetKey(KeyCode.Space) && ControllerUnit.isGrounded)
		{
		Jump = true;
		}
		base.Update();
	}
	
}
