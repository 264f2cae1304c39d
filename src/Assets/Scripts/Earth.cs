using UnityEngine;

public class Earth : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {
            // Every player hit on this object raises the player's speed by half.
            coll.gameObject.rigidbody2D.velocity *= 1.5f;
        }
    }
}
