/*
 * Base for components that step through items left or right.
 */
using UnityEngine;

public abstract class Lister : MonoBehaviour {
	
	public enum ListDirection {left, right};
	
	abstract public void changeItem(ListDirection ld);
}
