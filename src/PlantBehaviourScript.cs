/*
 * The shared contract every plant fulfils, so LevelManager and other plants can toggle, test and
 * celebrate it.
 */
using UnityEngine;

public abstract class PlantBehaviourScript : MonoBehaviour {
	
		abstract public bool isWinable();
		abstract public void move();
		abstract public void changeSelf();
		abstract public void initPlantSetup();
		abstract public void celebrateWin();
}
