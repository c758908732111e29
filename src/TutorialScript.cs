/*
 * A clickable tutorial that runs one stored action per click. The click after the last action
 * destroys this object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public abstract class TutorialScript : MonoBehaviour {

    List<Action> actionList;
    int actualActionIndex=0;

	void OnMouseUpAsButton()
	{
        // setActionList must run before the first click. With an empty list, the first click
        // destroys the object.
        if (actionList.Count > actualActionIndex)
        {
            actionList[actualActionIndex]();
        }
        else {
            Destroy(gameObject);
        }
        actualActionIndex++;
	}

    public void setActionList(List<Action> actions)
    {
        actionList = actions;
    }
}
