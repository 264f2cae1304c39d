/*
 * Destroys its object on its 31st Update frame.
 */
using UnityEngine;

public class TextController : MonoBehaviour {
    private int maxLifeTime = 30;

	void Start () {
	
	}
	
	void Update () {
        if (maxLifeTime-- <= 0) {
            Destroy(this.gameObject);
        }
	}
}
