/*
 * A puzzle plant shown either as a good or an evil form, each a separate Spine-animated child with
 * its own renderer, using the upsea and spinsea animations. Every click, in either form, toggles
 * each Plant-tagged object sharing this plant's column or row and counts a move. changeSelf swaps
 * the visible form and the stand look; initPlantSetup applies the inspector state at Start.
 * isWinable reports isGood.
 */
using UnityEngine;

public class GoodAndEvilAtSeaPlantScript : PlantBehaviourScript {
    public GameObject goodPlant;
    public GameObject evilPlant;
    public GameObject plantStand;
    public bool isGood = false;
    private LevelManager lm;
	// Use this for initialization
	void Start () {
	    lm = GameObject.Find("Management").GetComponent<LevelManager>();
        this.initPlantSetup();
	}

    public override bool isWinable() {
        return this.isGood;
    }

    /// <summary>
    /// Unlike the cactus variant, an evil plant can be clicked too, so every click moves and
    /// counts.
    /// </summary>
    void OnMouseUpAsButton() {
            this.move();
            lm.moveCount();        
    }  

    public override void move() {
        GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");
        // The else-if toggles a plant matching both the row and the column only once; this
        // includes this plant itself if it is tagged Plant.
        foreach(GameObject plant in plants) {
            if (plant.transform.position.x == this.transform.position.x) {
                PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                pb.changeSelf();
            }
            else if (plant.transform.position.y == this.transform.position.y) {
                PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                pb.changeSelf();                        
            }
        }
    }

    /// <summary>
    /// The newly shown child replays upsea from the start, and the stand is told to change to
    /// match.
    /// </summary>
    public override void changeSelf() {
        if (isGood) {
            isGood = false;
            goodPlant.GetComponent<MeshRenderer>().enabled = false;
            evilPlant.GetComponent<MeshRenderer>().enabled = true;            
            evilPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "upsea",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        } else {
            isGood = true;
            goodPlant.GetComponent<MeshRenderer>().enabled = true;
            evilPlant.GetComponent<MeshRenderer>().enabled = false;            
            goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "upsea",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }
    }

    public override void initPlantSetup() {
        // Depth is 100 plus a tenth of the stand's y; for example, a stand at y 50 gives z 105.
        goodPlant.transform.position = new Vector3(goodPlant.transform.position.x,goodPlant.transform.position.y,100+0.1f*plantStand.transform.position.y);
        // The evil form copies the good plant's x and y so the two forms overlap exactly.
        evilPlant.transform.position =new Vector3(goodPlant.transform.position.x,goodPlant.transform.position.y,100+0.1f*plantStand.transform.position.y);
        if (isGood) {
            goodPlant.GetComponent<MeshRenderer>().enabled = true;
            evilPlant.GetComponent<MeshRenderer>().enabled = false;          
            goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"upsea",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }else {
            goodPlant.GetComponent<MeshRenderer>().enabled = false;
            evilPlant.GetComponent<MeshRenderer>().enabled = true;            
            evilPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"upsea",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        }
    }

    /// <summary>
    /// Queued after the current animation; only the good child spins, so an evil plant shows
    /// nothing.
    /// </summary>
    public override void celebrateWin() {
        goodPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"spinsea",false,0);                                    
    }
}
