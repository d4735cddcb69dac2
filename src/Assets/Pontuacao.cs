/*
 * Holds the score p, which destroyed drones and player-bullet hits raise, and shows it every
 * frame.
 */
using UnityEngine;

public class Pontuacao: MonoBehaviour
{
	public GUIText pontos;
	public GameObject shot;
	public int p;
	
	// Use this for initialization
	void Start ()
	{
		p = 0;
	}
	
	void Update()
	{
		pontos.text = "Score: "+ p;
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("BalaProtagonista")) 
		{
			p++;
		}
		
	}
	
}
