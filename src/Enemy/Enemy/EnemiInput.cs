/*
 * Enemy that steps toward the Player along x when within 5 units, at 0.5 before MoveSpeed scaling,
 * and otherwise stays put apart from gravity.
 */
using UnityEngine;

public class EnemiInput : Enemi {

	public override void Start()
	{
		base.Start();
	}
    public  float Distance ;
	public int direcao;
	public GameObject Player;
    public override void Update()
	{
	if(this.transform.position.x < Player.transform.position.x){
	direcao = 1;	
	}else{
	direcao = -1;	
	}	
		
	Distance = Vector3.Distance(this.transform.position,Player.transform.position);
	
	if(Distance <= 5 ){
	Move = new Vector3(.5f * direcao, 0 , 0);
	}else{
	Move = new Vector3(0, 0 , 0);
	}
		
		
		
		base.Update();
	}

	
	 
	
}
