/*
 * A puzzle plant shown either as a good plant or as a cactus, each a separate Spine-animated child
 * with its own renderer. isGood decides which renderer is enabled and which look the
 * PlantStandBehaviour stand shows. Clicking a good plant toggles every Plant-tagged object sharing
 * its column or row and counts a move. Clicking the cactus only plays its ban animation. isWinable
 * reports isGood.
 */
using UnityEngine;

public class GoodAndCactusPlantScript : PlantBehaviourScript {
    public GameObject goodPlant;
    public GameObject cactusPlant;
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
    /// In cactus form a click makes no move and leaves the move counter untouched.
    /// </summary>
    void OnMouseUpAsButton() {
                if (isGood) {
            this.move();
            lm.moveCount();
        } else {
            cactusPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "ban",false);            
        }
    }  

    public override void move() {
        GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");

            // The else-if toggles a plant matching both the column and the row only once; this
            // includes one at this exact position. With this plant at (100,200), plants at (100,0)
            // and (300,200) toggle, but (300,0) does not.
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
    /// Swaps which child renderer is enabled to switch the visible form, replays up on the newly
    /// shown child and updates the stand.
    /// </summary>
    public override void changeSelf() {
        if (isGood) {
            isGood = false;
            goodPlant.GetComponent<MeshRenderer>().enabled = false;
            cactusPlant.GetComponent<MeshRenderer>().enabled = true;            
            cactusPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        } else {
            isGood = true;
            goodPlant.GetComponent<MeshRenderer>().enabled = true;
            cactusPlant.GetComponent<MeshRenderer>().enabled = false;            
            goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }
    }

    public override void initPlantSetup() {
        // Depth is 100 plus a tenth of the stand's y, so a stand at y 200 puts both children at z
        // 120.
        goodPlant.transform.position = new Vector3(goodPlant.transform.position.x,goodPlant.transform.position.y,100+0.1f*plantStand.transform.position.y);
        // The cactus takes the good plant's x and y, so the two forms overlap exactly.
        cactusPlant.transform.position =new Vector3(goodPlant.transform.position.x,goodPlant.transform.position.y,100+0.1f*plantStand.transform.position.y);
        if (isGood) {
            goodPlant.GetComponent<MeshRenderer>().enabled = true;
            cactusPlant.GetComponent<MeshRenderer>().enabled = false;          
            goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }else {
            goodPlant.GetComponent<MeshRenderer>().enabled = false;
            cactusPlant.GetComponent<MeshRenderer>().enabled = true;            
            cactusPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        }
    }

    /// <summary>
    /// Queued behind the current track 1 animation, so the spin plays once whatever is showing
    /// finishes; only the good child spins.
    /// </summary>
    public override void celebrateWin() {
        goodPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"spin",false,0);                                    
    }
}
