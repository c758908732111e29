using UnityEngine;

/// <summary>
/// Shows frames counted in the last second or so, top left.
/// </summary>
public class FPSShow : MonoBehaviour
{
    float timeA;
    //collect the current number of frames rendered
    public int fps = 0;
    private int lastFPS;


    public GUIStyle aGUIStyle;

    void Start()
    {
        timeA = Time.timeSinceLevelLoad;
    }

    // Update is called once per frame
    void Update()
    {
        //if the time is less than the time from the last update we continue counting
        if (Time.timeSinceLevelLoad - timeA <= 1)
        {
            fps++;
        }
        else
            //otherwise we reset the values
        {
            // Adds 1 for the frame that closes the window, which this branch does not count.
            lastFPS = fps + 1;
            timeA = Time.timeSinceLevelLoad;
            fps = 0;
        }
    }

    void OnGUI()
    {
        // Shows 0 until the first window closes.
        GUI.Label(new Rect(0, 0, 30, 30), "" + lastFPS, aGUIStyle);
    }
}
