/*
 * A puzzle plant with a good form and a samurai form, each a Spine-animated child, whose click
 * effect depends on the current form. In good form it toggles the other Plant-tagged objects in
 * its column and every one in its row. In samurai form it toggles only the others in its column or
 * its row, as set by direction, and plays the matching attack. Every click counts a move, and
 * isWinable is always true.
 */
using UnityEngine;

public class SamuraiPlantScript : PlantBehaviourScript {
    public GameObject goodPlant;
    public GameObject samuraiPlant;
    public GameObject plantStand;
    public bool isGood = false;

    public Direction direction;

    private LevelManager lm;

    /// <summary>
    /// Also selects the horizontal skin in initPlantSetup.
    /// </summary>
    public enum Direction { vertial, horizontal }

	void Awake () {
        
	}

    void Start() {
        lm = GameObject.Find("Management").GetComponent<LevelManager>();
        this.initPlantSetup();
    }

    public override bool isWinable() {
        return true;
    }

    void OnMouseUpAsButton() {
        this.move();
        lm.moveCount();
    }  

    public override void move() {
        GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");
        if (isGood) {
            foreach(GameObject plant in plants) {
                // The column test skips this object by transform but the row test does not. In
                // good form, this plant's own object, if tagged Plant, therefore matches on its
                // row and toggles too.
                if (plant.transform.position.x == this.transform.position.x && plant.transform != this.transform) {
                    PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                    pb.changeSelf();
                }
                else if (plant.transform.position.y == this.transform.position.y) {
                    PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                    pb.changeSelf();                        
                }                
            }
        }
        else 
        {
            // direction picks one line. With vertial and this plant at (100,200), a plant at
            // (100,0) toggles and one at (300,200) does not; horizontal is the reverse. Both
            // branches exclude this object, so the samurai keeps its form.
            foreach(GameObject plant in plants) {
                if (direction == Direction.vertial) {
                if (plant.transform.position.x == this.transform.position.x && plant.transform != this.transform) {
                    PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                    pb.changeSelf();                        
                    continue;}                
                }
                if (direction == Direction.horizontal) {
                        if (plant.transform.position.y == this.transform.position.y && plant.transform != this.transform) {
                        PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                        pb.changeSelf();                        
                    }
                    
                }                
            }        
            // The attack animation starts after the toggles and immediately replaces whatever
            // track 1 was playing.
            if (direction == Direction.horizontal) {
                samuraiPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"attack_horizontal",false);                        
            } else {
                samuraiPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"attack_vertical",false);
            }
        }
    }

    /// <summary>
    /// Turning evil shows the samurai, plays up and queues one spin after it; turning good shows
    /// the good child and replays up.
    /// </summary>
    public override void changeSelf() {
        if (isGood) {
            isGood = false;
            goodPlant.GetComponent<MeshRenderer>().enabled = false;
            samuraiPlant.GetComponent<MeshRenderer>().enabled = true;                        
            samuraiPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);
            samuraiPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"spin",false,0);                            
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        } else {
            isGood = true;
            goodPlant.GetComponent<MeshRenderer>().enabled = true;
            samuraiPlant.GetComponent<MeshRenderer>().enabled = false;                        
            goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }
    }

    public override void initPlantSetup() {
        // Depth is 100 plus a tenth of the stand's y; for example, a stand at y 200 gives z 120.
        goodPlant.transform.position = new Vector3(goodPlant.transform.position.x,goodPlant.transform.position.y,100+0.1f*plantStand.transform.position.y);
        samuraiPlant.transform.position =new Vector3(goodPlant.transform.position.x,goodPlant.transform.position.y,100+0.1f*plantStand.transform.position.y);
        if (direction == Direction.horizontal) {
            // The horizontal skin is set before any animation, and SetSlotsToSetupPose refreshes
            // the slot attachments for it; vertial keeps the default skin.
            samuraiPlant.GetComponent<SkeletonAnimation>().skeleton.SetSkin("horizontal");
            samuraiPlant.GetComponent<SkeletonAnimation>().skeleton.SetSlotsToSetupPose();
        }
        if (isGood) {
            goodPlant.GetComponent<MeshRenderer>().enabled = true;
            samuraiPlant.GetComponent<MeshRenderer>().enabled = false;          
            goodPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }else {
            goodPlant.GetComponent<MeshRenderer>().enabled = false;
            samuraiPlant.GetComponent<MeshRenderer>().enabled = true;            
            samuraiPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        }
    }

    /// <summary>
    /// No win animation is played for this plant.
    /// </summary>
    public override void celebrateWin() {
    }
}
