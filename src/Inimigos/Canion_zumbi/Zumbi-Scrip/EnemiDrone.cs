using UnityEngine;

public class EnemiDrone : MonoBehaviour {

    /// <summary>
    /// Two hits at 10 each destroy it.
    /// </summary>
    public float LifeDrone = 20;
    
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        if (LifeDrone <=0)
        {
            Destroy(gameObject);

        }

    }
 /// <summary>
 /// Uses collision, not trigger, so player bullets need non-trigger colliders.
 /// </summary>
 void OnCollisionEnter(Collision col) {  
        if (col.gameObject.tag == "BalaProtagonista")
        {
            LifeDrone -= 10;
            Destroy(col.gameObject);
        }
    }
}
