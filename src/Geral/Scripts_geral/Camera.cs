/*
 * Follows the player. Each frame the target is the player's position raised 27 units, with x
 * pinned at 92, and the transform moves only when z or y differs from the last applied target by
 * at least 0.1. It also loads the Menu scene when UPlayer reports death or the player reaches z
 * 700.
 */
using UnityEngine;

public class Camera : MonoBehaviour {
    private Vector3 NovaPosicao,NovaPosicao2;
    public GameObject Protagonista;
	public UnitPlayer UPlayer;
    // Use this for initialization
    void Start () {
    	
    
    	Protagonista = GameObject.Find("Player");
        NovaPosicao = Protagonista.transform.position;
        NovaPosicao.y = Protagonista.transform.position.y + 27;
		NovaPosicao.x = 92f;
        NovaPosicao2 = NovaPosicao;
        
    }
   
    // Update is called once per frame
    void Update() {
		if(UPlayer.Morreu || Protagonista.transform.position.z>=700){
		Application.LoadLevel("Menu");
		}
        NovaPosicao = Protagonista.transform.position;
        NovaPosicao.y = Protagonista.transform.position.y + 27;
		NovaPosicao.x = 92f;
       
        if (NovaPosicao.z >= NovaPosicao2.z + .1f ||
            NovaPosicao.z <= NovaPosicao2.z - .1f ||
            NovaPosicao.y >= NovaPosicao2.y + .1f ||
            NovaPosicao.y <= NovaPosicao2.y - .1f)
        {
            transform.position = NovaPosicao;
            NovaPosicao2 = NovaPosicao;
        }
    }
	
		
}
