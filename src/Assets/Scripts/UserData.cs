/*
 * Keeps per-level records. Start loads the best score, points and time for levels 0 to 2 from
 * PlayerPrefs. Every GUI pass raises and stores any record the current run beats, so records
 * update during play.
 */
using UnityEngine;

public class UserData : MonoBehaviour {

	// Use this for initialization
	void Start () {
        for (int i = 0; i < 3; i++) {
            // Keys are the record name plus the level digit, for example BestScore0. Missing keys
            // read as 0.
            GameData.BestScore[i] = PlayerPrefs.GetInt("BestScore"+i.ToString());
            GameData.BestPoint[i] = PlayerPrefs.GetInt("BestPoint" + i.ToString());
            GameData.BestTime[i] = PlayerPrefs.GetInt("BestTime" + i.ToString());
        }
	}
	
	// Update is called once per frame
	void Update () {

	}

    void OnGUI()
    {
        if (GameStatus.Score > GameData.BestScore[GameStatus.Level]) {
            GameData.BestScore[GameStatus.Level] = GameStatus.Score;
            PlayerPrefs.SetInt("BestScore" + GameStatus.Level.ToString(), GameStatus.Score);
        }

        if (GameStatus.Point > GameData.BestPoint[GameStatus.Level]) {
            GameData.BestPoint[GameStatus.Level] = GameStatus.Point;
            PlayerPrefs.SetInt("BestPoint"+ GameStatus.Level.ToString(), GameStatus.Point);
        }

        if (GameStatus.LastTime > GameData.BestTime[GameStatus.Level]) {
            GameData.BestTime[GameStatus.Level] = GameStatus.LastTime;
            PlayerPrefs.SetInt("BestTime" + GameStatus.Level.ToString(), GameStatus.LastTime);
        }
    }
}
