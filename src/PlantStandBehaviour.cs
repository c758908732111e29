/*
 * Fades a plant stand out, swaps it to the good or evil sprite, then fades it back in. Both
 * sprites come from the PlantStandServer on Management during Awake, before any Start runs.
 */
using UnityEngine;
using System.Collections;

public class PlantStandBehaviour : MonoBehaviour {
	
	public enum Direction {horizontal, vertical};
	private Sprite goodBox;
	private Sprite evilBox;

	public Direction direction;

	void Awake () {
		PlantStandServer pss = GameObject.Find("Management").GetComponent<PlantStandServer>();

		goodBox = pss.GoodStand;
		evilBox = pss.BadStand;
	}
	
	public void startChangeToGood()	{
		Hashtable fade1 = new Hashtable();
		fade1.Add("alpha", 0);
		fade1.Add("time", 1f);
		// iTween calls changeToGood by name on this object when the fade ends, so renaming that
		// method breaks the swap.
		fade1.Add("oncomplete", "changeToGood");
		
		iTween.FadeTo(this.gameObject, fade1);
	}
	
	public void startChangeToEvil()	{
		Hashtable fade1 = new Hashtable();
		fade1.Add("alpha", 0);
		fade1.Add("time", 1f);
		fade1.Add("oncomplete", "changeToEvil");
		
		iTween.FadeTo(this.gameObject, fade1);
	}
	
	public void changeToEvil()	{
		// The sprite changes while the stand is invisible, then it fades back in over half a
		// second.
		this.GetComponent<SpriteRenderer>().sprite = evilBox;
		Hashtable fade2 = new Hashtable();
		fade2.Add("alpha", 1);
		fade2.Add("time", 0.5f);
		
		iTween.FadeTo(this.gameObject, fade2);
	}
	
	public void changeToGood()	{
		this.GetComponent<SpriteRenderer>().sprite = goodBox;
		Hashtable fade2 = new Hashtable();
		fade2.Add("alpha", 1);
		fade2.Add("time", 0.5f);
		
		iTween.FadeTo(this.gameObject, fade2);
	}
}
