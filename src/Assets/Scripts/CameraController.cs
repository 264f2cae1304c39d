/*
 * Publishes its object as GameStatus.currentCamera for planet spawning, camera following and
 * background scrolling.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	void Start () {
        GameStatus.currentCamera = this.gameObject;
	}

    void Update () {
        
	}
    
}
