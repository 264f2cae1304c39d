/*
 * Destroys its object after a per-level number of Update frames, so its lifetime depends on frame
 * rate. At level 0 it goes on the 181st Update.
 */
using UnityEngine;

public class AcceleratorDestructProgram : MonoBehaviour {
    private int existTime;
    private int currentTime;

	void Start () {
        existTime = GameData.arrAcceleratorExistTime[GameStatus.Level];
        currentTime = 0;
	}

    void Update () {
        if (currentTime++ >= existTime) {
            Destroy(this.gameObject);
        }
	}
}
