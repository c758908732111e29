/*
 * A scene button that opens its target scene when a licence is marked present. Otherwise it
 * relabels itself BUY and sends the player to ShopScreen. licenceExist is set only through unlock,
 * either at Start for free items or by licenceTest. A click starts a one-second camera fade and an
 * optional music fade, then Update counts 1.5 seconds before loading the chosen scene.
 */
using UnityEngine;

public class LicenceChecker : MonoBehaviour {

    
    public bool isFree;
    public bool licenceExist;
    public string[] productList;
    public Sprite onEnter;
    public Sprite onNormal;
    public string targetScene;
    private float changeSceneTimerCountDown = 0;
    private bool changeSceneTimerIsRunning = false;
    private Vector3 initScale;
    public bool turnDownMusicOnChange;

    // Use this for initialization
    void Start()
    {
        initScale = transform.localScale;
        if (isFree)
        {
            unlock();
        }
        else
        {
            licenceTest();
        }
    }

    public void licenceTest()
    {
        foreach (string prod in productList)
        {
            // Stops at the first product that passes, so later products are not checked.
            if (checkLicence(prod))
            {
                unlock();
                break;
            }

        }
        if (!licenceExist)
        {
            transform.FindChild("ButtonText").GetComponent<TextMesh>().text = "BUY";
        }
    }

    private bool checkLicence(string product)
    {
        bool res = false;

        return res;
    }

    private void unlock()
    {
        licenceExist = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (changeSceneTimerIsRunning)
        {
            changeSceneTimer();
        }
    }

    void OnMouseEnter()
    {
        // Grows to 1.2 times the starting scale over one second, for example from (1,1,1) to
        // (1.2,1.2,1.2).
        iTween.ScaleTo(this.gameObject, new Vector3(initScale.x + initScale.x * 0.2f, initScale.y + initScale.y * 0.2f, initScale.z + initScale.z * 0.2f), 1f);

        transform.GetComponent<SpriteRenderer>().sprite = onEnter;
    }

    void OnMouseOver()
    {
    }

    void OnMouseExit()
    {
        iTween.ScaleTo(this.gameObject, new Vector3(initScale.x, initScale.y, initScale.z), 1f);

        transform.GetComponent<SpriteRenderer>().sprite = onNormal;
    }

    void OnMouseUpAsButton()
    {
        if (licenceExist)
            { changeScene (targetScene); }
        else
            { changeScene ("ShopScreen"); }
    }

    private void changeScene(string targetScene)
    {
        // Stores the chosen scene so changeSceneTimer loads it when the delay ends.
        this.targetScene = targetScene;
        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(1f, 1f);
        if (turnDownMusicOnChange)
        {
            GameObject music = GameObject.Find("GameJukebox");
            if (music)
            {
                iTween.AudioTo(music, 0f, 1f, 1f);
            }
        }
        changeSceneTimerIsRunning = true;
    }

    private void changeSceneTimer()
    {
        changeSceneTimerCountDown += Time.deltaTime;

        // The 1.5-second wait outlasts the one-second fades, so the fades finish before the load.
        if (changeSceneTimerCountDown >= 1.5f)
        {
            Application.LoadLevel(targetScene);
            changeSceneTimerIsRunning = false;
        }
    }
}
