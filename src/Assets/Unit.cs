/*
 * Base character motion: subclasses set Move and Jump, then base.Update scales Move, adds gravity
 * and moves the CharacterController.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class Unit : MonoBehaviour 
{
	public CharacterController ControllerUnit;
	protected Vector3 Move = Vector3.zero;
	public Vector3 Gravity = Vector3.zero;
	public float MoveSpeed = 3.0f;
	public bool Jump;
	public float JumpSpeed = 5.0f;
	
	public virtual void Start()
	{
		
		ControllerUnit = GetComponent<CharacterController>();
	}
	public virtual void Update()
	{
		Move *= MoveSpeed;	
		if(!ControllerUnit.isGrounded)
		{
			// Airborne gravity builds at ten times Physics.gravity per second; with -9.81 on y,
			// 0.1 s in the air gives Gravity.y of about -9.81.
			Gravity += Physics.gravity * (10 * Time.deltaTime);
		}
		else
		{
			Gravity = Vector3.zero;	
			if(Jump)
			{
			Gravity.y = JumpSpeed;
			Jump = false;
			}
			
		}
		Move += Gravity;
		ControllerUnit.Move(Move * Time.deltaTime);
	}
}
