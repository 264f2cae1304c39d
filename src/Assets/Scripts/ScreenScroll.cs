/*
 * Leapfrogs a background piece: once the camera is more than 16 units above it, it jumps up 64,
 * for example from y 0 to 64.
 */
using UnityEngine;

public class ScreenScroll : MonoBehaviour {

    void Start () {
        
	}
	
	void Update () {
        Vector3 position = GameStatus.currentCamera.transform.position;
        if (position.y - this.transform.position.y>16) {
            this.transform.position = new Vector3(0, this.transform.position.y + 64, 0);
        }
	}
}
