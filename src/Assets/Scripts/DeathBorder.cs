/*
 * Destroys anything that enters it. A player entry ends the game, and a planet entry lowers the
 * planet count.
 */
using UnityEngine;

public class DeathBorder : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {
            GameStatus.IsGameOver = true;
        }

        if (coll.gameObject.CompareTag("Planet")) {
            GameStatus.TotlePlanetNum--;
        }
        Destroy(coll.gameObject);
    }
}
