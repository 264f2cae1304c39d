/*
 * Moves the camera upward only, keeping this object at most 4 units above it until the game is
 * over.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	void Update () {
        if (!GameStatus.IsGameOver) {
            Vector3 position = this.gameObject.transform.position;
            // For example, with the camera at y 0 and the object at y 5, the camera moves to y 1.
            if (position.y - GameStatus.currentCamera.transform.position.y > 4f) {
                GameStatus.currentCamera.transform.position = new Vector3(0, this.gameObject.transform.position.y - 4, -10f);
            }
        }
	}
}
