/*
 * Holds GUI styling and game-phase fields and converts percentages of the screen into pixel sizes;
 * its Unity callbacks are empty.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public GUIStyle guiStyle;
    public Texture2D texture;
    public bool waitActive = false;    
    private float changeSceneTimerCountDown;
    private bool changeSceneTimerIsRunning;

    public GamePhase gamePhase;

    public enum GamePhase {menu,inGame}
    void Start() {
    }

    void Update() {
    }

    void OnGUI(){
    }

    /// <summary>
    /// Percent of the screen width in pixels; for example, 25 on a 1280-wide screen gives 320.
    /// </summary>
    public float CalcHorizontal(float widthPercentil)
    {
        return Screen.width * widthPercentil / 100;
    }

    public float CalcVertical(float heightPercentil)
    {
        return (Screen.height * heightPercentil) / 100;
    }

    /// <summary>
    /// Integer arithmetic truncates, so the default 6 percent of a 720-high screen gives 43, not
    /// 43.2.
    /// </summary>
    public int fontSize(int percent = 6) {
        return Screen.height * percent / 100;
    }
}
