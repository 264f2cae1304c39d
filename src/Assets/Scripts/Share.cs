/*
 * Hides the Android ad view while a game runs and shows it again after game over. It calls the
 * activity only when the state changes.
 */
using UnityEngine;

public class Share : MonoBehaviour {
    private AndroidJavaClass jc;
    private AndroidJavaObject jo;
    /// <summary>
    /// This starts true and ShowAd stays false until Init, so nothing is shown before the first
    /// game ends.
    /// </summary>
    private bool showAdview = true;

    void Start () {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

	void Update () {
	}

    void OnGUI()
    {
        if (GameStatus.IsGameOver) {
            if (GameStatus.ShowAd&&!showAdview) {
                if (jo != null) {
                    jo.Call("showAdview");
                    showAdview = true;
                }
            }
        } else {
            if (showAdview) {
                if (jo != null) {
                    jo.Call("removeAdview");
                    showAdview = false;
                }
            }
        }
    }

}
