/*
 * Shows one item of a list at a time at x=0 and parks the item it replaces at x=1000.
 */
using UnityEngine;

public class MenuLister : Lister {
	
	public GameObject[] items;
	private int actualItem;
	
	/// <summary>
	/// actualItem starts at 0, so items[0] counts as shown first. The bounds checks make clicks
	/// past either end do nothing. new Vector3(x,y) also sets z to 0.
	/// </summary>
	override public void changeItem(ListDirection ld) 
	{
		if(ld == ListDirection.left)
			{
				if(actualItem >= 1)
				{
					items[actualItem].transform.position = new Vector3(1000, items[actualItem].transform.position.y);
					items[actualItem-1].transform.position = new Vector3(0, items[actualItem-1].transform.position.y);
					actualItem--;
				}
			}
		else if (ld == ListDirection.right)
			{
				if(actualItem < items.Length-1)
				{
					items[actualItem].transform.position = new Vector3(1000, items[actualItem].transform.position.y);
					items[actualItem+1].transform.position = new Vector3(0, items[actualItem+1].transform.position.y);
					actualItem++;
				}
			}
	}
}
