/*
 * Builds a seven-step tutorial from named scene objects and hands the steps to the inherited
 * setActionList. The steps slide speech bubbles in to the origin one after another, send the
 * previous bubble out to x 2000 and move the mole aside, each over half a second. The last step
 * places the arrow, starts its bobbing and destroys this tutorial object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FirstTutorial : TutorialScript {

	// Use this for initialization
	void Start () {  
        List<Action> actions = new List<Action>();
        
        actions.Add(step1);
        actions.Add(step2);
        actions.Add(step3);
        actions.Add(step4);
        actions.Add(step5);
        actions.Add(step6);
        actions.Add(step7);
        
        setActionList(actions);
	}

    public void step1() {
         iTween.MoveTo(GameObject.Find("Bubble1"), new Vector3(0,0), 0.5f);
    }

    public void step2() {
         iTween.MoveTo(GameObject.Find("mole"), new Vector3(300,0), 0.5f);
    }

    public void step3() {
        iTween.MoveTo(GameObject.Find("Bubble2"), new Vector3(0,0), 0.5f);
         iTween.MoveTo(GameObject.Find("Bubble1"), new Vector3(2000,0), 0.5f);
    }

    public void step4() {
        iTween.MoveTo(GameObject.Find("Bubble3"), new Vector3(0,0), 0.5f);
        iTween.MoveTo(GameObject.Find("Bubble2"), new Vector3(2000,0), 0.5f);
    }

    public void step5() {
        iTween.MoveTo(GameObject.Find("Bubble4"), new Vector3(0,0), 0.5f);
        iTween.MoveTo(GameObject.Find("Bubble3"), new Vector3(2000,0), 0.5f);
    }    

    public void step6() {
        iTween.MoveTo(GameObject.Find("Bubble5"), new Vector3(0,0), 0.5f);
        iTween.MoveTo(GameObject.Find("Bubble4"), new Vector3(2000,0), 0.5f);
    }

    public void step7() {
        // The arrow is placed before startAnimation because the bobbing tween starts from 50 above
        // the position it has when called.
        GameObject.Find("arrow").transform.position = new Vector3(0,250);
        GameObject.Find("arrow").GetComponent<Arrow>().startAnimation();
        iTween.MoveTo(GameObject.Find("Bubble5"), new Vector3(2000,0), 0.5f);
        Destroy(gameObject);
    }
}
