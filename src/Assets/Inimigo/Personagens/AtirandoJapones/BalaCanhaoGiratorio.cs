/*
 * Bullet of the rotating cannon that flies one unit along local z per frame. On touching a
 * Protagonista-tagged collider it takes 10 Life from the player; it is removed on hitting Cenario
 * or when its timers run out.
 */
using UnityEngine;
using System.Collections;

public class BalaCanhaoGiratorio : MonoBehaviour {
	public UnitPlayer UPlayer;
	public GameObject go;
	// Use this for initialization
	void Start () {

		StartCoroutine(Expirar());
		go= GameObject.Find("Player");
		UPlayer = go.GetComponent<UnitPlayer>();
		// Both timers run at once, the 4 s one and the 1.5 s one, and the 1.5 s one removes the
		// bullet first.
		StartCoroutine(AutoDestruir());
    }
	
	// Update is called once per frame
	void Update () {
       transform.Translate(0f,0f,1f);
	}
	IEnumerator Expirar() {
        yield return new WaitForSeconds(4);
		Destroy(gameObject);
	}
    void OnTriggerEnter(Collider other) {
        
            if (other.gameObject.tag == "Protagonista") {
                UPlayer.Life-=10;
                Destroy(gameObject);
            }

            if (other.gameObject.tag == "Cenario") {                    
                    Destroy(gameObject);                    
            } 
        }
     
     IEnumerator AutoDestruir() {
        yield return new WaitForSeconds(1.5f);
		Destroy(gameObject);
	}
}
