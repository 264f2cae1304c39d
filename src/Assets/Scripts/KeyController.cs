/*
 * On Android, the back key ends a running game; pressed again while the game is over, it quits the
 * app.
 */
using UnityEngine;

public class KeyController : MonoBehaviour {

	void Start () {

	}

	void Update () {
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyDown(KeyCode.Escape)) {
                if (GameStatus.IsGameOver) {
                    Application.Quit();
                } else {
                    GameStatus.GameOver();
                }
            }
        }
	}
}
