/*
 * Sums the saved stars of each level pack's 24 levels from PlayerPrefs and writes each total as
 * n/72 into that pack's text.
 */
using UnityEngine;

public class LevelPackStarsCounter : MonoBehaviour {

    public int[] starsCount;
    public TextMesh[] texts;
    public int levelPackCount = 1;
    
	// Use this for initialization
	void Start () {
        // Index 0 is unused because packs are numbered from 1, so texts[i-1] pairs with pack i.
        starsCount = new int[levelPackCount+1];

        for (int i = 1; i <= levelPackCount; i++) {
            starsCount[i] = 0;
            for (int j = 1; j <= 24; j++) {
                // Keys look like level2-7 for pack 2, level 7; a missing key counts as 0.
                starsCount[i] += getNumOfStars("level"+i+"-"+j);
            }
            texts[i-1].text = starsCount[i] + "/" + 72;
        }
	}

    private int getNumOfStars(string levelname)
    {                                      
        if (PlayerPrefs.HasKey(levelname)) { 
            return PlayerPrefs.GetInt(levelname);            
        }                                                             
        return 0;
    }
}
