/*
 * Holds static tuning values and per-level best records. Each array has one entry per level from 0
 * to 2, and UserData fills and updates the best arrays.
 */
using UnityEngine;

public class GameData : MonoBehaviour {
    public static int[] arrAcceleratorExistTime = new int[] { 180, 90, 30 };
    public static int MaxEnergyNumber = 200;
    public static float NormalPlanetEnergyK = 1.5f;
    public static int EnergyPlanetNumber = 20;


    public static int[] BestScore = new int[3];
    public static int[] BestPoint = new int[3];
    public static int[] BestTime = new int[3];
}
