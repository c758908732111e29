/*
 * Runs one puzzle level. It applies the scripted opening moves, counts player clicks and keeps the
 * star display in step with the click count. Once every plant reports it is winnable, it saves the
 * best star score under the scene name and slides in the finish panel. Plants call moveCount after
 * each click, and levelFinished sets finished, which Update uses to delay the panel by one second.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

    public string levelname;
    public bool finished;
    public GameObject[] plantsClickedOnStart;
    private float time;
    public int clicksCount;
    public int stars3Require;
    public int stars2Require;
    private checkStars starCounter;
	// Use this for initialization
	void Start () {
        levelname = Application.loadedLevelName;
        // Opening moves call move directly, so they change the board without adding to
        // clicksCount.
        initClicks();
        starCounter = GameObject.Find("StarCounter").GetComponent<checkStars>();
        starCounter.setupStars(3);
	}
	
	// Update is called once per frame
	void Update () {
        if (finished)
        {
            time = time + Time.deltaTime;
            if (time >= 1)
            {
                
                iTween.MoveTo(GameObject.Find("LevelFinished").gameObject, new Vector3(0, 100, -9), 3);
                // Clearing finished makes the panel move start only once. time is not reset.
                finished = false;
            }
        }
	}

    public void addClickToCounter()
    {
        clicksCount++;
    }

    public void moveCount(){
        addClickToCounter();
        setupStarCounter();
        checkWin();
    }

    public void initClicks()
    {
        foreach (GameObject go in plantsClickedOnStart)
        {
            PlantBehaviourScript pbs = go.GetComponent<PlantBehaviourScript>();
            pbs.move();
        }
    }

    public void randomClicks(int count)
    {
        GameObject[] allPlants = GameObject.FindGameObjectsWithTag("Plant");

        for (int i = 0; i < count; i++)
        {
            // Random.Range with integers excludes the upper bound, so any plant can be picked. The
            // tagged array must not be empty.
            GameObject plant = allPlants[Random.Range(0, allPlants.Length)];
            PlantBehaviourScript pbs = plant.GetComponent<PlantBehaviourScript>();
            pbs.move();
        }
    }

    public bool checkWin()
    {
        GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");
        foreach (GameObject go in plants)
        {
            PlantBehaviourScript pbs = go.GetComponent<PlantBehaviourScript>();
            // Returns at the first plant that is not winnable. If none fails, the level ends here.
            if(!pbs.isWinable()){
                return false;
            }
        }
        levelFinished();
        return true;
    }

    public void setupStarCounter()
    {
        // Needs stars3Require no higher than stars2Require. With 5 and 8, 5 clicks give 3 stars, 7
        // give 2 and 9 give 1.
        if(clicksCount <= stars3Require)
        {starCounter.setupStars(3);}
        else if (clicksCount <= stars2Require)
        {starCounter.setupStars(2);}
        else {starCounter.setupStars(1);}
    }

    public void levelFinished(){
        finished = true;
        GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");
        foreach (GameObject go in plants)
        {
            PlantBehaviourScript pbs = go.GetComponent<PlantBehaviourScript>();
            pbs.celebrateWin();
        }
        int stars = 0;
        if (clicksCount <= stars3Require) { setNumOfStars(3); stars = 3; }
        else if (clicksCount <= stars2Require) { setNumOfStars(2); stars = 2; }
        else { setNumOfStars(1); stars = 1; }


        checkStars chStars = GameObject.Find("Stars").GetComponent<checkStars>();
        chStars.setLevelName(levelname);
        chStars.setupStars(stars);
        GameObject.Find("WinSound").GetComponent<AudioSource>().Play();
    }

    public void setNumOfStars(int stars)
    {
        // Only a better score is stored, so PlayerPrefs keeps the best result for each level name.
        // A missing key reads as 0.
        if (getNumOfStars() < stars)
        {
            PlayerPrefs.SetInt(levelname, stars);
        }
        PlayerPrefs.Save();
        Debug.Log("save data " + levelname + " : " + stars);
    }
    private int getNumOfStars()
    {
        if (PlayerPrefs.HasKey(levelname))
        {
            return PlayerPrefs.GetInt(levelname);
        }
        return 0;
    }
}
