/*
 * Draws the start menu whenever the game is over. Five stacked buttons start level 0, 1 or 2
 * through GameStatus.Init, send a share request with a screenshot path to the Android activity, or
 * quit. Start sizes everything once from the screen, so the layout does not follow later
 * resolution changes.
 */
using UnityEngine;

public class MenuWindow : MonoBehaviour {
    [Header("窗口样式")]
    public GUISkin skin;
    public Texture ButtonSimple;
    public Texture ButtonNormal;
    public Texture ButtonDiffcult;
    public Texture ButtonShare;
    public Texture ButtonExit;

    private Rect windowRect;
    private Rect buttonRect;
    private Rect detRect;
    
    private int screenWidth;
    private int screenHeight;
    private int windowWidth;
    private int windowHeight;
    private int buttonWidth;
    private int buttonHeight;
    private int buttonSpacing;

    private AndroidJavaClass jc;
    private AndroidJavaObject jo;
	
	void Start () {
        // The current Android activity is fetched once, and the share button checks it for null
        // before calling into it.
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        screenWidth = Screen.width;
        screenHeight = Screen.height;
        windowWidth = screenWidth*2/3;
        windowHeight = screenHeight*2/3;
        buttonWidth = windowWidth / 2;
        buttonHeight = buttonWidth*2 / 5;
        buttonSpacing = buttonHeight/5;
        // Window height is set to fit five buttons and four gaps. On a 1080 by 1920 screen,
        // buttons are 360 by 144 with 28-pixel gaps, giving a 720 by 832 window at (180, 544).
        windowHeight = 5 * buttonHeight + 4 * buttonSpacing;
        windowRect = new Rect((screenWidth - windowWidth) / 2, (screenHeight - windowHeight) / 2, windowWidth, windowHeight);
	}
	
    void OnGUI()
    {
        if (GameStatus.IsGameOver) {
            GUI.skin = skin;
            // Window id 0 keeps this window apart from the status bar's window id 1.
            windowRect = GUI.Window(0, windowRect, CreateMenuWindow, string.Empty);
        }
    }

    void CreateMenuWindow(int windowID)
    {
        // Buttons sit centered horizontally at y = i * (buttonHeight + buttonSpacing), for i from
        // 0 to 4.
        if (GUI.Button(new Rect((windowWidth - buttonWidth) / 2, 0, buttonWidth, buttonHeight), ButtonSimple)) {
            GameStatus.Init(0);
        }

        if (GUI.Button(new Rect((windowWidth - buttonWidth) / 2, buttonHeight + buttonSpacing, buttonWidth, buttonHeight), ButtonNormal)) {
            GameStatus.Init(1);
        }
 
        if (GUI.Button(new Rect((windowWidth - buttonWidth) / 2, (buttonHeight + buttonSpacing) * 2, buttonWidth, buttonHeight), ButtonDiffcult)) {
            GameStatus.Init(2);
        }

        if (GUI.Button(new Rect((windowWidth - buttonWidth) / 2, (buttonHeight + buttonSpacing) * 3, buttonWidth, buttonHeight), ButtonShare)) {
            if (jo != null) {
                // The argument is one pipe-separated string whose third field is the screenshot
                // path.
                jo.Call("showShare", new object[] { "http://share.example/app/SpaceMarbles.apk|很好玩的游戏，你也来试试。http://share.example/app/SpaceMarbles.apk|" + GetScreenCapture() + "|好东西，要分享。" });
            }
        }

        if (GUI.Button(new Rect((windowWidth - buttonWidth) / 2, (buttonHeight + buttonSpacing) * 4, buttonWidth, buttonHeight), ButtonExit)) {
            Application.Quit();
        }
    }

    private string GetScreenCapture()
    {
        // Captures the screen to game.png and returns the folder path for the current platform. In
        // the editor it uses the project folder by removing /Assets from the data path; other
        // platforms get "/game.png".
        string fileName = "game.png";
        string path = string.Empty;
        Application.CaptureScreenshot(fileName);
        //文件的保存路径根据不同的平台来设定  
        if (Application.platform == RuntimePlatform.Android ||
            Application.platform == RuntimePlatform.IPhonePlayer) {
            path = Application.persistentDataPath;
        } else if (Application.platform == RuntimePlatform.WindowsPlayer) {
            path = Application.dataPath;
        } else if (Application.platform == RuntimePlatform.WindowsEditor) {
            path = Application.dataPath.Replace("/Assets", null);
        }
        return path + "/" + fileName;
    }

}
