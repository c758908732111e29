/*
 * A directional puzzle plant that, while good, attacks along one half of its row or column and
 * flips each plant there. A click calls move and then reports to the LevelManager on the
 * Management object, even when move does nothing because the plant is not good. changeSelf flips
 * isGood, plays the Spine animations on track 1 for the new state and tells the stand to change
 * its look; it is called by this plant's move or another plant's move. initPlantSetup sets the
 * same state directly at Start, without a transition.
 */
using UnityEngine;

public class CrabPlantScript : PlantBehaviourScript {
    public GameObject crabPlant;
    public GameObject plantStand;
    /// <summary>
    /// Toggled by changeSelf; move affects other plants only while this is true.
    /// </summary>
    public bool isGood = false;
    public Direction direction;
    /// <summary>
    /// Facing direction, which picks the attack and stay animation names and which half of the row
    /// or column move reaches.
    /// </summary>
    public enum Direction {left,right,up,down} 
    private LevelManager lm;

	// Use this for initialization
	void Start () {
	    // The LevelManager must be on an object named Management, because the click handler uses
	    // it.
	    lm = GameObject.Find("Management").GetComponent<LevelManager>();
        this.initPlantSetup();
	}

    /// <summary>
    /// Returns true whatever isGood is, unlike the plant scripts that return isGood.
    /// </summary>
    public override bool isWinable() {
        return true;
    }

    /// <summary>
    /// A click counts as a move even when isGood is false and move changes nothing.
    /// </summary>
    void OnMouseUpAsButton() {
        this.move();
        lm.moveCount();
    }  

    public override void move() {
        // Every Plant-tagged object in the scene is fetched on each click.
        GameObject[] plants = GameObject.FindGameObjectsWithTag("Plant");
        if (isGood) {
            
            if (direction == Direction.down) {
                // The attack is queued on track 1 to loop after a 0.5 s delay behind whatever is
                // playing, rather than cutting it off.
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1, "attack_down",true,0.5f);                        
            }
            else if (direction == Direction.up) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1, "attack_up",true,0.5f);                        
            }
            else if (direction == Direction.left) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1, "attack_left",true,0.5f);                        
            }
            else if (direction == Direction.right) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1, "attack_right",true,0.5f);                        
            }

            // Positions are compared with exact float equality, so plants must sit on precisely
            // the same row or column. For left, with this plant at (0,0), plants at (-100,0) and
            // (0,0) toggle, but (100,0) and (-100,10) do not. Because the comparison is inclusive,
            // this plant's own position matches too.
            foreach(GameObject plant in plants) {
                if (direction == Direction.left) {                    
                    if (plant.transform.position.x <= this.transform.position.x) {
                        if (plant.transform.position.y == this.transform.position.y) {                            
                                PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                                pb.changeSelf();
                        }
                    }                    
                } else if (direction == Direction.right) {                    
                    if (plant.transform.position.x >= this.transform.position.x) {
                        if (plant.transform.position.y == this.transform.position.y) {                            
                                PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                                pb.changeSelf();
                        }
                    }                    
                } else if (direction == Direction.up) {                    
                    if (plant.transform.position.y >= this.transform.position.y) {
                        if (plant.transform.position.x == this.transform.position.x) {                            
                                PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                                pb.changeSelf();
                        }
                    }                    
                } else if (direction == Direction.down) {                    
                    if (plant.transform.position.y <= this.transform.position.y) {
                        if (plant.transform.position.x == this.transform.position.x) {                            
                                PlantBehaviourScript pb = plant.GetComponent<PlantBehaviourScript>();
                                pb.changeSelf();
                        }
                    }                    
                }            
            }
        }
    }

    public override void changeSelf() {
        if (isGood) {
            isGood = false;
            if (direction == Direction.down) {
                // Every direction queues the same non-looping down animation with no delay, so the
                // branches differ only in form.
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"down",false,0);
            }
            else if (direction == Direction.up) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"down",false,0);
            }
            else if (direction == Direction.left) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"down",false,0);
            }
            else if (direction == Direction.right) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"down",false,0);
            }
            
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        } else {
            isGood = true;
            // SetAnimation replaces the current track 1 animation with up at once. The direction's
            // looping stay animation is then queued 0.5 s behind it.
            crabPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1,"up",false);                        
            if (direction == Direction.down) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"stay_down",true,0.5f);
            }
            else if (direction == Direction.up) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"stay_up",true,0.5f);
            }
            else if (direction == Direction.left) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"stay_left",true,0.5f);
            }
            else if (direction == Direction.right) {
                crabPlant.GetComponent<SkeletonAnimation>().state.AddAnimation(1,"stay_right",true,0.5f);
            }
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();

        }
    }

    /// <summary>
    /// Sets the starting animation and stand look straight from the inspector values of isGood and
    /// direction, without the up transition that changeSelf plays.
    /// </summary>
    public override void initPlantSetup() {
        if (isGood) {
            if (direction == Direction.down) {
                crabPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "stay_down",true);
            }
            else if (direction == Direction.up) {
                crabPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "stay_up",true);
            }
            else if (direction == Direction.left) {
                crabPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "stay_left",true);
            }
            else if (direction == Direction.right) {
                crabPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "stay_right",true);
            }

            plantStand.GetComponent<PlantStandBehaviour>().startChangeToGood();
        }else {
            crabPlant.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "down",false);
            plantStand.GetComponent<PlantStandBehaviour>().startChangeToEvil();
        }
    }

    /// <summary>
    /// Does nothing, so a win plays no animation for this plant.
    /// </summary>
    public override void celebrateWin() {
    }
}
