using UnityEngine;

public class EnergyPlanetController : MonoBehaviour {
    private float energyK;
    private int energyNumber;
    private GameObject text;
    private int scorepc = 2;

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
            GameStatus.Combo ++;
            GameStatus.Score += scorepc * GameStatus.Combo;

			coll.gameObject.rigidbody2D.velocity *= energyK;
            GameStatus.God.GetComponent<AudioCrush>().PlayCrushAudio(GameStatus.Combo);
            Destroy(this.gameObject);
        }
    }
}
