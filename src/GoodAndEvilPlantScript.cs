/*
 * A clickable plant that flips between a good and an evil form. A click runs move, which tells
 * every object tagged Plant in this plant's column or row to changeSelf, and then reports the move
 * to the LevelManager so it can count it and test for a win. changeSelf swaps which mesh is
 * visible, replays the up animation and asks the stand to fade to the matching sprite.
 */
using UnityEngine;

public class GoodAndEvilPlantScript : PlantBehaviourScript {
	
	public GameObject goodPlant;
	public GameObject evilPlant;
	public GameObject plantStand;
	public bool isGood;
	
	private LevelManager lm;

	// Use this for initialization
	void Start () {
		lm = GameObject.Find ("Management").GetComponent<LevelManager>();
		initPlantSetup();
	}
	
	public override bool isWinable() {
		return isGood;
	}
	
	void OnMouseUpAsButton() {
		// Plants must be toggled before moveCount, because checkWin reads their isGood flags.
		move();
		lm.moveCount ();
	}
	
	public override void move() {
		GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");
		foreach(GameObject go in plants)
		{
			// Uses exact float comparison. The clicked plant matches its own x, and the else-if
			// stops a second match on y, so it toggles exactly once. For example, clicking (1,2)
			// toggles (1,0), (1,2) and (3,2) but not (3,0).
			if(go.transform.position.x == this.transform.position.x)
			{
				PlantBehaviourScript pbs = go.GetComponent<PlantBehaviourScript>();
				pbs.changeSelf();
			}
			else if(go.transform.position.y == this.transform.position.y)
			{
				PlantBehaviourScript pbs = go.GetComponent<PlantBehaviourScript>();
				pbs.changeSelf();
			}
		}
	}
	
	public override void changeSelf() {
		if(isGood)
		{
			isGood = false;
			goodPlant.GetComponent<MeshRenderer>().enabled = false;
			evilPlant.GetComponent<MeshRenderer>().enabled = true;
			evilPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "up", false);
			plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
		}
		else
		{
			isGood = true;
			goodPlant.GetComponent<MeshRenderer>().enabled = true;
			evilPlant.GetComponent<MeshRenderer>().enabled = false;
			goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "up", false);
			plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
		}
	}
	
	public override void initPlantSetup(){
		// Depth comes from the stand's height, so a stand at y=5 gives z=100.5. The evil mesh
		// takes the good mesh's x and y so that the two overlap.
		goodPlant.transform.position = new Vector3 (goodPlant.transform.position.x, goodPlant.transform.position.y, 100 + 0.1f * plantStand.transform.position.y);
		evilPlant.transform.position = new Vector3 (goodPlant.transform.position.x, goodPlant.transform.position.y, 100 + 0.1f * plantStand.transform.position.y);
		
		if (isGood) {
			goodPlant.GetComponent<MeshRenderer>().enabled = true;
			evilPlant.GetComponent<MeshRenderer>().enabled = false;
			goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "up", false);
			plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
		} else {
			goodPlant.GetComponent<MeshRenderer>().enabled = false;
			evilPlant.GetComponent<MeshRenderer>().enabled = true;
			evilPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "up", false);
			plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
		}
	}
	
	public override void celebrateWin() {
		// Queues spin after the current animation on track 1, with no delay.
		goodPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1, "spin", false, 0);
	}
}
