using UnityEngine;

public class FirePlanetController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {
            // Ends the run: the player is removed and the game is flagged over.
            Destroy(coll.gameObject);
            GameStatus.GameOver();
        }
    }
}
