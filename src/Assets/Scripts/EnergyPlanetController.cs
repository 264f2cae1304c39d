/*
 * When the player hits this planet, it spawns floating text at the planet and adds
 * GameData.EnergyPlanetNumber energy. It then scores by combo, speeds the player up by
 * GameData.NormalPlanetEnergyK and plays the combo sound.
 */
using UnityEngine;

public class EnergyPlanetController : MonoBehaviour {
    private float energyK;
    private int energyNumber;
    private GameObject text;
    private int scorePerCombo = 2;

	void Start () {
        text = Resources.Load("Plus20") as GameObject;
        energyK = GameData.NormalPlanetEnergyK;
        energyNumber = GameData.EnergyPlanetNumber;
	}
	
	void Update () {
	    
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {
            text.transform.position = this.gameObject.transform.position;
            Instantiate(text);

            GameStatus.EnergyNumber += energyNumber;
            // Combo rises before scoring and the sound, so it is at least 1. Going from combo 2 to
            // 3 adds 6 points.
            GameStatus.Combo ++;
            GameStatus.Score += scorePerCombo * GameStatus.Combo;

			coll.gameObject.rigidbody2D.velocity *= energyK;
            GameStatus.God.GetComponent<AudioCrush>().PlayCrushAudio(GameStatus.Combo);
            Destroy(this.gameObject);
        }
    }
}
