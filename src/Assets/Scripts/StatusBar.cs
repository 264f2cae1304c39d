/*
 * Draws a top status bar on every GUI pass, with an energy bar and current and best values for
 * points, score and time at the current level. Sizes come from the screen width at start. Elapsed
 * time is stored in GameStatus.LastTime, where UserData compares it with the record.
 */
using UnityEngine;

public class StatusBar : MonoBehaviour {
    public GUISkin skin;
    public Texture EnergyBarFrame;
    public Texture EnergyBarBg;
    public Texture EnergyBarFg;
    
    public Texture Planet;
    public Texture Score;
    public Texture Clock;

    private Rect windowRect;
    private int windowHeight;
    private int height;
	// Use this for initialization
	void Start () {
        // On a 1080-wide screen, the unit is 90 and the window is 135 high.
        height = Screen.width / 12;
        windowHeight = height * 3/2;
        windowRect = new Rect(0, 0, Screen.width, windowHeight);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnGUI()
    {
        if (!GameStatus.IsGameOver) {
            // Time stops updating at game over, so the shown time freezes. timeSinceLevelLoad
            // restarts when Init loads the scene.
            GameStatus.LastTime = (int)(Time.timeSinceLevelLoad);
        }
        GUI.skin = skin;
        windowRect = GUI.Window(1, windowRect, CreateScoreBar, string.Empty);
    }

    void CreateScoreBar(int windowID)
    {
        GUI.DrawTexture(new Rect(height / 2, height * 5 / 8, 5 * height, height / 4), EnergyBarBg, ScaleMode.ScaleAndCrop);
        // Fill width is 5 units times energy over the maximum, capped at 1. With 50 of 200 energy
        // on a 1080-wide screen, the fill is 112.5 of 450 pixels.
        GUI.DrawTexture(new Rect(height / 2, height * 5 / 8, 5 * height*Mathf.Min((float)GameStatus.EnergyNumber/GameData.MaxEnergyNumber,1), height / 4), EnergyBarFg, ScaleMode.ScaleAndCrop);
        GUI.DrawTexture(new Rect(height / 2, height * 5 / 8, 5 * height, height / 4), EnergyBarFrame, ScaleMode.ScaleAndCrop);

        GUI.Box(new Rect(height*6, height/4, height, height), Planet);
        GUI.Label(new Rect(height*7, height/4, height, height), GameStatus.Point.ToString() + "/" + GameData.BestPoint[GameStatus.Level].ToString());

        GUI.Box(new Rect(height * 8, height / 4, height, height), Score);
        GUI.Label(new Rect(height * 9, height / 4, height, height), GameStatus.Score.ToString() + "/" + GameData.BestScore[GameStatus.Level].ToString());

        GUI.Box(new Rect(height * 10, height / 4, height, height), Clock);
        GUI.Label(new Rect(height * 11, height / 4, height, height), GameStatus.LastTime.ToString() + "/" + GameData.BestTime[GameStatus.Level].ToString());


    }
}
