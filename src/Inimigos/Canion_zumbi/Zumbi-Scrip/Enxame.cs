/*
 * Swarm that pushes its enxame body with a random force along z every frame. Two frame counters
 * give it random vertical kicks, upward every 100 frames and downward every 140. Each
 * BalaProtagonista collision destroys that bullet and costs one HP, and after two hits the swarm
 * removes its own object.
 */
using UnityEngine;

public class Enxame : MonoBehaviour {

    public GameObject enxame;
    public bool dir; //direita
    private int timer = 100;
    /// <summary>
    /// The counters tick once per frame, so their periods depend on frame rate.
    /// </summary>
    private int timer2 = 140; // subida e descida
    float enxameHP = 2;
    private int speed = 2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        #region Movement
        if (!dir)
        {
            enxame.rigidbody.AddForce(0, 0, Random.value * speed);
        }
        else
        {
            enxame.rigidbody.AddForce(0, 0, Random.value * speed);
        }
         
        #endregion

        #region Timers
        timer--;
        timer2--;

        if (timer <= 0)
        {
            timer = 100;
            if (dir)
            {
                // The two-argument Vector3 sets z to 0, so this also stops the z motion built up
                // by the forces.
                enxame.rigidbody.velocity = new Vector3(0, Random.value * speed);
                dir = false;
            }
            else
            {
                enxame.rigidbody.velocity = new Vector3(0, Random.value * speed);
                dir = true;
            }
        }
        if (timer2 <= 0)
        {
            enxame.rigidbody.velocity = new Vector3(0, -Random.value * speed);
            timer2 = 140;
        }
        #endregion
        if (enxameHP <= 0)
            Destroy(gameObject);
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "BalaProtagonista")
        {
            enxameHP--;
            Destroy(col.gameObject);
            
        }

    }
}
