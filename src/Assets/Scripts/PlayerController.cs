/*
 * Registers its object as GameStatus.Player so that GameOver can destroy it. It plays the death
 * sound whenever the object is destroyed.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	void Start () {
        GameStatus.Player = this.gameObject;
	}

	void Update () {
        
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Planet")) {
        }
    }

    void OnDestroy()
    {
        GameStatus.God.GetComponent<AudioCrush>().PlayDieAudio();
    }
}
