/*
 * When the player hits this planet, it multiplies the player's velocity by
 * GameData.NormalPlanetEnergyK. It also adds one point, two energy and combo-scaled score, plays
 * the combo sound and destroys itself.
 */
using UnityEngine;

public class NormalPlanetController : MonoBehaviour {
    private float energyK;

    private int scorePerCombo = 2;

	void Start () {
        energyK = GameData.NormalPlanetEnergyK;
	}

	void Update () {
        
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {
                        
            coll.gameObject.rigidbody2D.velocity *= energyK;

            GameStatus.Point++;

            GameStatus.EnergyNumber += 2;

            GameStatus.Combo ++;
            // Score adds 2 times the new combo, so the fourth hit since the last release adds 8.
            GameStatus.Score += scorePerCombo * GameStatus.Combo;

            GameStatus.God.GetComponent<AudioCrush>().PlayCrushAudio(GameStatus.Combo);

            Destroy(this.gameObject);
        }
    }
}
