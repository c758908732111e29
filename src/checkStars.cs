/*
 * Shows one to three star sprites, using either the score saved under levelname or a count passed
 * in by LevelManager.
 */
using UnityEngine;

public class checkStars : MonoBehaviour {

    public string levelname;
    private SpriteRenderer star1;
    private SpriteRenderer star2;
    private SpriteRenderer star3;
	// Use this for initialization
	void Awake () {
        // Awake caches the renderers so setupStars works when it is called from another object's
        // Start.
        star1 = transform.FindChild("star1").GetComponent<SpriteRenderer>();
        star2 = transform.FindChild("star2").GetComponent<SpriteRenderer>();
        star3 = transform.FindChild("star3").GetComponent<SpriteRenderer>();
	}

    void Start()
    {
        // An unsaved level reads 0, which leaves the stars as they are.
        setupStars(getNumOfStars());
    }

    public void setLevelName(string name)
    {
        levelname = name;
    }

    private int getNumOfStars()
    {
        if (PlayerPrefs.HasKey(levelname))
        {
            return PlayerPrefs.GetInt(levelname);
        }
        return 0;
    }

    public void setupStars(int stars = 0)
    {
        // Only 1, 2 and 3 change the display. 0 or any other value leaves each renderer's enabled
        // state untouched.
        if (stars == 1) { 
            star1.enabled = true;
            star2.enabled = false;
            star3.enabled = false;
        }
        if (stars == 2) {
            star1.enabled = true;
            star2.enabled = true;
            star3.enabled = false;
        }
        if (stars == 3)
        {
            star1.enabled = true;
            star2.enabled = true;
            star3.enabled = true;
        }
    }
}
