/*
 * Each cycle fires a burst of three bullets, one every 0.3 s, and then restarts its clock.
 */
using UnityEngine;

public class Canhao : MonoBehaviour {
    public GameObject bala;
    private float tempo = 0;
    public float IntervaloDeTiro;
    private int tiro=0;
    // Use this for initialization
    void Start() {

		

    }

    // Update is called once per frame
    void Update() {

        tempo += Time.deltaTime;

        // tiro counts shots in the burst: with IntervaloDeTiro 2 they leave at 2.0, 2.3 and 2.6 s,
        // and the third resets tiro and tempo.
        if(tempo >= IntervaloDeTiro && tiro==0){
        Instantiate(bala, transform.position, transform.rotation);
        tiro ++;
        } 
        if(tempo >= IntervaloDeTiro+.3f  && tiro==1){
        Instantiate(bala, transform.position, transform.rotation);
        tiro ++;
        }
         if(tempo >= IntervaloDeTiro+.6f   && tiro==2){
        Instantiate(bala, transform.position, transform.rotation);
        tiro =0;
        tempo=0;
        }

    }
}
