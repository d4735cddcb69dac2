/*
 * Base movement for enemies on a CharacterController. Subclasses set Move each frame and then call
 * base Update, which scales it, adds gravity and any jump, and moves the controller.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class Enemi : MonoBehaviour
{
	public CharacterController ControllerEnemi;

	protected Vector3 Move = Vector3.zero;
	protected Vector3 Gravity = Vector3.zero;

	public bool Jump ;

	public float MoveSpeed = 0.5f;
	public float JumpSpeed = 5f;

	public virtual void Start()
	{
		ControllerEnemi = GetComponent<CharacterController>();
	}

	public virtual void Update()
	{
		Move *= MoveSpeed;
		
		if (!ControllerEnemi.isGrounded){
		Gravity += Physics.gravity * Time.deltaTime;
		}else{
		// Landing clears the fall speed; a pending Jump is used up here, and only while grounded.
		Gravity = Vector3.zero;
		
			if(Jump){
			Gravity.y = JumpSpeed;
			Jump = false;
			}
		}

		Move += Gravity;
		
		ControllerEnemi.Move(Move * Time.deltaTime);
	}

}
