/*
 * Spawns planets above the camera on a frame-counted schedule. Once every 60 Update frames it
 * makes three independent rolls (50% normal, 10% energy, 5% fire), so a round can create none, one
 * or several planets. Each spawn moves the loaded prefab to a random point, instantiates it, and
 * raises GameStatus.TotlePlanetNum, which DeathBorder lowers for each planet it removes.
 */
using UnityEngine;

public class CreatePlanet : MonoBehaviour {
    private int totlePlanetNum;
    private int currentPlanetNum;

    private GameObject mPlanet;
    private GameObject mEnergyPlanet;
    private GameObject mFirePlanet;

    private System.Random mRandom;

    private int mStartTime;

    int index;

    void Start()
    {
        mPlanet = Resources.Load("NormalPlanet") as GameObject;
        mEnergyPlanet = Resources.Load("EnergyPlanet") as GameObject;
        mFirePlanet = Resources.Load("FirePlanet") as GameObject;
        mRandom = new System.Random();
    }

    void Update()
    {
        // index starts at 0, so the first frame spawns. Resetting it to 1 makes the next round
        // fire when index reaches 60 again.
        if (index++%60 == 0) {
            index = 1;
            if (mRandom.NextDouble() < 0.5) {
                CreateBallAtRandomPosition();
                GameStatus.TotlePlanetNum++;
            }

            if (mRandom.NextDouble() < 0.1) {
                CreateEnergyBallAtRandomPosition();
                GameStatus.TotlePlanetNum++;
            }

            if (mRandom.NextDouble()<0.05) {
                CreateFireBallAtRandomPosition();
                GameStatus.TotlePlanetNum++;
            }
        }
    }

    void CreateBallAtRandomPosition()
    {
        // x falls in [-3.5, 3.5), and y falls 9 to 25 units above the camera's y.
        mPlanet.transform.position = new Vector3((float)(mRandom.NextDouble()*7) - 3.5f, (float)(mRandom.NextDouble() * 16)+9 + GameStatus.currentCamera.transform.position.y, 0f);
        Instantiate(mPlanet);
    }

    void CreateEnergyBallAtRandomPosition()
    {
        mEnergyPlanet.transform.position = new Vector3((float)(mRandom.NextDouble() * 7) - 3.5f, (float)(mRandom.NextDouble() * 16)+9 + GameStatus.currentCamera.transform.position.y, 0f);
        Instantiate(mEnergyPlanet);

    }

    void CreateFireBallAtRandomPosition()
    {
        mFirePlanet.transform.position = new Vector3((float)(mRandom.NextDouble() * 7) - 3.5f, (float)(mRandom.NextDouble() * 16) + 9 + GameStatus.currentCamera.transform.position.y, 0f);
        Instantiate(mFirePlanet);
    }
}
