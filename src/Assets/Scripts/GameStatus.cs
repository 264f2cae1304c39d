/*
 * Holds static state shared across the game's scripts. IsGameOver starts true, so the menu shows
 * at launch. Init resets the counters and reloads the Main scene. GameOver sets the flag and
 * destroys the registered player, whose OnDestroy plays the death sound.
 */
using UnityEngine;

public class GameStatus : MonoBehaviour {
    public static bool IsGameOver = true;

	public static int Level;
    public static int EnergyNumber = 50;
    public static bool ShowAd;

    public static int TotlePlanetNum;
    public static GameObject currentCamera;

    public static GameObject currentAccelerator;
    public static GameObject Player;
    public static int Score;
    public static int Point;
    public static int LastTime;
    public static int Combo;

    public static GameObject God;

    /// <summary>
    /// level indexes the three-entry arrays in GameData, so only 0, 1 and 2 are valid.
    /// </summary>
    public static void Init(int level)
    {
		Level = level;
        ShowAd = true;
        
        IsGameOver = false;
        Score = 0;
        Point = 0;
        EnergyNumber = 50;
        TotlePlanetNum = 0;
        Combo = 0;
        Application.LoadLevel("Main");
    }

    public static void GameOver()
    {
        IsGameOver = true;
        Destroy(Player);
    }
}
