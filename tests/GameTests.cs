// One test a job of the game, driven as the example drives the game; the scripts keep their state
// in statics, so the tests of this one class run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
    public GameTests() {
        // A fresh temporary folder per test keeps the PlayerPrefs file and screenshots of one test
        // from reaching the next, so every test starts with no saved records.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // IsGameOver true puts the menu up, as at launch.
        GameStatus.IsGameOver = true;
        GameStatus.Level = GameStatus.Score = GameStatus.Point = GameStatus.LastTime = GameStatus.TotlePlanetNum = 0;
        Engine.notes.Clear();
        Engine.quit = false;
        // Loads Main and runs one frame, so every test starts at the drawn menu.
        Program.Start();
    }

    private static void Play(params string[] lines) {
        foreach (string line in lines) {
            Program.Command(line);
        }
    }

    // The menu's Simple, Normal and Difficult buttons.
    private static void StartGame(int level) {
        // Screen y counts up from the bottom and GUI y down from the top, so y = 552 - 76·level
        // lands at GUI y 800 - y = 248, 324 or 400, inside the first, second and third buttons
        // (tops 216, 292, 368, each 64 high); x 240 lies within 160..320.
        Play("touch 240 " + (552 - 76 * level), "release");
    }

    private static GameObject Spawn(string prefab) {
        // The wait runs one frame, whose first step calls Start on the clone's scripts before any
        // collision reaches them.
        GameObject planet = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab));
        Play("wait 1");
        return planet;
    }

    private static GameObject Ball() {
        return Program.Find("Player");
    }

    private static int Count(string name) {
        // Counts by prefix, so clones named with "(Clone)" are included.
        return Engine.scene.Count(go => go.name.StartsWith(name));
    }

    [Fact]
    public void MenuShowsItsFiveButtonsAtTheStartAndAfterAGame() {
        string[] buttons = { "Simple", "Normal", "Diffcult", "Share", "Exit" };
        for (int i = 0; i < 5; i++) {
            // Buttons are 160 wide at x 160, centred on the 480-pixel screen, and stacked 76 apart
            // from y 216.
            Assert.Contains("Button Button" + buttons[i] + " (160, " + (216 + 76 * i) + ", 160, 64)", GUI.drawn);
        }
        StartGame(0);
        Assert.DoesNotContain(GUI.drawn, d => d.StartsWith("Button"));
        Play("back");
        Assert.Equal(5, GUI.drawn.Count(d => d.StartsWith("Button")));
    }

    [Fact]
    public void ALevelButtonResetsTheGameAndLoadsMainAgain() {
        GameObject ball = Ball();
        GameStatus.Score = 9;
        GameStatus.Point = 4;
        GameStatus.Combo = 3;
        GameStatus.EnergyNumber = 7;
        StartGame(1);
        Assert.Equal(1, GameStatus.Level);
        Assert.False(GameStatus.IsGameOver);
        Assert.Equal(new[] { 0, 0, 0, 50 }, new[] { GameStatus.Score, GameStatus.Point, GameStatus.Combo, GameStatus.EnergyNumber });
        // Reloading Main builds every object anew, so the ball is a different object.
        Assert.NotSame(ball, Ball());
        Assert.DoesNotContain(GUI.drawn, d => d.StartsWith("Button"));
    }

    [Fact]
    public void ShareSavesTheScreenAndHandsItToTheActivity() {
        // GUI y 800 - 324 = 476 falls inside the fourth button, 444..508.
        Play("touch 240 324");
        string path = Application.persistentDataPath + "/game.png";
        Assert.True(File.Exists(path));
        // The activity's method name, then its single argument whose parts are split by |, the
        // third being the path of the saved screenshot.
        Assert.Contains("showShare http://share.example/app/SpaceMarbles.apk|很好玩的游戏，你也来试试。http://share.example/app/SpaceMarbles.apk|" + path + "|好东西，要分享。", Engine.notes);
    }

    [Fact]
    public void BackEndsAGameThenQuitsAndExitQuits() {
        StartGame(0);
        Play("back");
        Assert.True(GameStatus.IsGameOver);
        Assert.Null(Ball());
        Assert.False(Engine.quit);
        // With the menu up, a second back quits instead.
        Play("back");
        Assert.True(Engine.quit);
        Engine.quit = false;
        // GUI y 800 - 248 = 552 falls inside the fifth button, 520..584.
        Play("touch 240 248");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void DrawingPlacesAnAcceleratorScaledAndTurnedByTheDrag() {
        StartGame(0);
        GameStatus.Combo = 3;
        // The camera's orthographic size is 3.5·800/480, so one pixel is 7/480 of a unit; the
        // touch at the screen's centre maps to the camera's point (0, 0), and a drag of 100 pixels
        // right and 100 up has length 100·7/480·√2 ≈ 2.06 units, giving the expected scale 2/(2 +
        // 2.06) ≈ 0.49.
        Play("touch 240 400", "move 340 500", "release");
        Transform accelerator = Program.Find("Accelerator").transform;
        Assert.Equal(new Vector3(0, 0, 0), accelerator.position);
        Assert.Equal(2 / (2 + 100 * 7f / 480 * (float)Math.Sqrt(2)), accelerator.localScale.x, 4);
        Assert.Equal(-45, accelerator.eulerAngles.z, 3);
        // Drawing spent 2 of the starting 50 energy.
        Assert.Equal(48, GameStatus.EnergyNumber);
        Assert.Equal(0, GameStatus.Combo);
    }

    [Fact]
    public void DragIsCutAt4AndTheNextTouchRemovesTheLastAcceleratorAndEnergyBelow0EndsTheGame() {
        StartGame(0);
        // The 300-pixel drag is 300·7/480 ≈ 4.38 units; cut to 4, the scale is 2/(2 + 4) = 1/3.
        Play("touch 240 400", "move 240 100", "release");
        GameObject first = Program.Find("Accelerator");
        Assert.Equal(1 / 3f, first.transform.localScale.x, 5);
        // A tap removes the earlier accelerator, and its release leaves a single new one.
        Play("touch 100 100", "release");
        Assert.DoesNotContain(first, Engine.scene);
        Assert.Equal(1, Count("Accelerator"));
        Assert.False(GameStatus.IsGameOver);
        GameStatus.EnergyNumber = 0;
        Play("touch 240 400", "release");
        Assert.True(GameStatus.IsGameOver);
        Assert.Null(Ball());
    }

    [Fact]
    public void AnAcceleratorLives180Or90Or30FramesByLevel() {
        // Lives in frames: 3, 1.5 and 0.5 seconds at 60 frames a second; each is still there after
        // that many frames and gone one frame later.
        int[] life = { 180, 90, 30 };
        for (int level = 0; level < 3; level++) {
            StartGame(level);
            Play("touch 240 400", "release", "wait " + life[level]);
            Assert.Equal(1, Count("Accelerator"));
            Play("wait 1");
            Assert.Equal(0, Count("Accelerator"));
            // Back ends the game, so the next level's button is on the menu again.
            Play("back");
        }
    }

    [Fact]
    public void TheBallIsMirroredByAnAcceleratorOrSpedUpByItAndUsesItUp() {
        StartGame(0);
        // A drag straight left gives an upright accelerator, turned 90 degrees.
        Play("touch 240 400", "move 200 400", "release");
        Transform upright = Program.Find("Accelerator").transform;
        Assert.Equal(90, upright.eulerAngles.z, 3);
        // Scale 1 is set so the mirrored speed keeps its size: velocity (2, 0) should come back as
        // (-2, 0).
        upright.localScale = new Vector3(1, 1, 1);
        Ball().rigidbody2D.velocity = new Vector2(2, 0);
        Play("enter Accelerator");
        Assert.Equal(-2, Ball().rigidbody2D.velocity.x, 4);
        Assert.Equal(0, Ball().rigidbody2D.velocity.y, 4);
        Assert.Equal(0, Count("Accelerator"));

        // The vertical drag is cut at 4 units, scale 1/3, as in the test above.
        Play("touch 240 400", "move 240 100", "release");
        Ball().rigidbody2D.velocity = new Vector2(0, 3);
        Play("hit Accelerator");
        Assert.Equal(18, Ball().rigidbody2D.velocity.y, 4);
        Assert.Equal(3, GameStatus.Score);
        Assert.Equal(0, Count("Accelerator"));
    }

    [Fact]
    public void PlanetsAppearEvery60FramesAbove9To25UnitsAboveTheCamera() {
        // 1200 frames are 20 seconds with no game started, so planets appear even while the menu
        // is up; the count may change only on frames that are multiples of 60.
        for (int frame = 1; frame <= 1200; frame++) {
            int before = GameStatus.TotlePlanetNum;
            Play("wait 1");
            Assert.True(frame % 60 == 0 || GameStatus.TotlePlanetNum == before);
        }
        GameObject[] planets = Engine.scene.Where(go => go.CompareTag("Planet")).ToArray();
        Assert.Contains(planets, p => p.name == "NormalPlanet(Clone)");
        Assert.Equal(GameStatus.TotlePlanetNum, planets.Length);
        // The same x range that the camera's width spans.
        Assert.All(planets, p => Assert.InRange(p.transform.position.x, -3.5f, 3.5f));
        Assert.All(planets, p => Assert.InRange(p.transform.position.y, 9, 25));
    }

    [Fact]
    public void ANormalPlanetHitRaisesPointsEnergyComboAndScore() {
        StartGame(0);
        Spawn("NormalPlanet");
        Spawn("NormalPlanet");
        // The baseline includes the two spawned planets and any the game made itself.
        int planets = Count("NormalPlanet");
        Ball().rigidbody2D.velocity = new Vector2(0, 4);
        Play("hit NormalPlanet", "hit NormalPlanet");
        Assert.Equal(9, Ball().rigidbody2D.velocity.y, 4);
        // Two hits from energy 50: points 2, energy 54, combo 2 and score 6.
        Assert.Equal(new[] { 2, 54, 2, 6 }, new[] { GameStatus.Point, GameStatus.EnergyNumber, GameStatus.Combo, GameStatus.Score });
        // The clip number follows the combo, crush1 then crush2.
        Assert.Equal(new[] { "play crush1", "play crush2" }, Engine.notes.Where(n => n.StartsWith("play")));
        Assert.Equal(planets - 2, Count("NormalPlanet"));
        // A combo past the ten crush clips keeps the last one, and the planet still goes.
        Spawn("NormalPlanet");
        // Scene made exactly ten crush clips, crush1 to crush10.
        GameStatus.Combo = 10;
        Play("hit NormalPlanet");
        Assert.Equal("play crush10", Engine.notes.Last());
        Assert.Equal(planets - 2, Count("NormalPlanet"));
    }

    [Fact]
    public void AnEnergyPlanetHitGivesEnergyAndShowsPlus20For30Frames() {
        StartGame(0);
        Vector3 where = Spawn("EnergyPlanet").transform.position;
        GameStatus.Combo = 1;
        Ball().rigidbody2D.velocity = new Vector2(0, 4);
        Play("hit EnergyPlanet");
        Assert.Equal(6, Ball().rigidbody2D.velocity.y, 4);
        // With combo 1 going in, energy goes from 50 to 70, combo to 2 and score to 4.
        Assert.Equal(new[] { 70, 2, 4 }, new[] { GameStatus.EnergyNumber, GameStatus.Combo, GameStatus.Score });
        Assert.Contains("play crush2", Engine.notes);
        Assert.Equal(0, Count("EnergyPlanet"));
        // The Plus20 text appears where the planet was.
        Assert.Equal(where, Program.Find("Plus20").transform.position);
        // 29 frames keep it and the 30th, half a second in, removes it.
        Play("wait 29");
        Assert.Equal(1, Count("Plus20"));
        Play("wait 1");
        Assert.Equal(0, Count("Plus20"));
    }

    [Fact]
    public void AFirePlanetHitEndsTheGame() {
        StartGame(0);
        Spawn("FirePlanet");
        Play("hit FirePlanet");
        Assert.Null(Ball());
        Assert.True(GameStatus.IsGameOver);
        // Exactly one die sound among all notes.
        Assert.Single(Engine.notes, "play die");
    }

    [Fact]
    public void TheEarthSpeedsTheBallUp() {
        StartGame(0);
        Ball().rigidbody2D.velocity = new Vector2(0, -4);
        Play("hit Earth");
        Assert.Equal(-6, Ball().rigidbody2D.velocity.y, 4);
    }

    [Fact]
    public void TheDeathBorderRemovesAPlanetAndEndsTheGameOnTheBall() {
        StartGame(0);
        GameObject planet = Spawn("NormalPlanet");
        GameStatus.TotlePlanetNum = 5;
        // The message is sent to the border directly, so the ball takes no part.
        Engine.Send(Program.Find("DeathBorder"), "OnTriggerEnter2D", new Collider2D { gameObject = planet });
        // The frame applies the queued destruction.
        Play("wait 1");
        Assert.Equal(4, GameStatus.TotlePlanetNum);
        Assert.DoesNotContain(planet, Engine.scene);
        Assert.False(GameStatus.IsGameOver);
        Play("enter DeathBorder");
        Assert.True(GameStatus.IsGameOver);
        Assert.Null(Ball());
        Assert.Contains("play die", Engine.notes);
    }

    [Fact]
    public void TheCameraFollowsTheBallAndTheBackgroundMovesUp() {
        StartGame(0);
        // 600 frames are 10 seconds of play.
        Play("wait 600");
        float above = Ball().transform.position.y - Camera.main.transform.position.y;
        Assert.InRange(above, 4, 4.11f);
        // Backgrounds 1 to 3 started at 0, 16 and 32 and have each moved up 64, four backgrounds
        // of 16; the fourth is still at 48.
        Assert.Equal(new float[] { 64, 80, 96, 48 }, Enumerable.Range(1, 4).Select(i => Program.Find("Background" + i).transform.position.y));
    }

    [Fact]
    public void TheStatusBarShowsEnergyPointsScoreAndTimeWithTheBest() {
        StartGame(0);
        GameData.BestScore[0] = 9;
        // 120 frames make a Time.timeSinceLevelLoad of 2 seconds.
        Play("wait 120");
        Assert.Contains("DrawTexture EnergyBarFg (20, 25, 50, 10)", GUI.drawn);
        // Labels sit at x 280, 360 and 440, each 40 wide; the second shows the score against the
        // best score of 9 set above.
        Assert.Contains("Label 0/0 (280, 10, 40, 40)", GUI.drawn);
        Assert.Contains("Label 0/9 (360, 10, 40, 40)", GUI.drawn);
        Assert.Contains("Label 2/1 (440, 10, 40, 40)", GUI.drawn);
        GameStatus.EnergyNumber = 300;
        Play("wait 1");
        // Energy 300 draws the bar 200 wide, where 50 drew it 50 wide.
        Assert.Contains("DrawTexture EnergyBarFg (20, 25, 200, 10)", GUI.drawn);
    }

    [Fact]
    public void RecordsAreSavedOnlyWhenBeatenAndReadAtTheNextStart() {
        StartGame(1);
        GameStatus.Score = 5;
        GameStatus.Point = 3;
        // Sixty frames give a time of 1 second, and back ends the game, saving the records.
        Play("wait 60", "back");
        StartGame(1);
        GameStatus.Score = 4;
        Play("wait 1");
        // Clearing the records in memory and starting again shows that they are read back from the
        // PlayerPrefs file.
        GameData.BestScore[1] = GameData.BestPoint[1] = GameData.BestTime[1] = 0;
        Program.Start();
        Assert.Equal(new[] { 5, 3, 1 }, new[] { GameData.BestScore[1], GameData.BestPoint[1], GameData.BestTime[1] });
    }

    [Fact]
    public void TheAdBannerGoesWhileAGameIsPlayed() {
        StartGame(0);
        // Both banner calls are activity calls recorded in Engine.notes.
        Assert.Contains("removeAdview", Engine.notes);
        Assert.DoesNotContain("showAdview", Engine.notes);
        Play("back");
        Assert.Contains("showAdview", Engine.notes);
    }
}
