/*
 * Keeps 100 health for an enemy. Each trigger from a BalaProtagonista-tagged object destroys that
 * bullet and takes 10, so ten hits drop it to 0. Update then adds a point to Pontuacao and
 * destroys the object held in Enemi.
 */
using UnityEngine;

public class LifeEnemi : MonoBehaviour
{
	public GameObject Enemi;
	public Pontuacao Pont;
	
    private float lifeEnemi = 100;

    // Use this for initialization
    void Start() {
		Pont =  GameObject.Find("Pontos").GetComponent<Pontuacao>();
    }

    // Update is called once per frame
    void Update() {

        if (lifeEnemi <= 0)
        {   
			Pont.p++;
			Destroy(this.Enemi);			
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "BalaProtagonista")
        {
            Destroy(other.gameObject);
            lifeEnemi -= 10;
           
        }
    }

}
