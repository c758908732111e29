/*
 * Holds two inspector-assigned stand sprites; its Awake does nothing.
 */
using UnityEngine;

public class PlantStandServer : MonoBehaviour {

    public Sprite GoodStand;
    public Sprite BadStand;

	void Awake () {
	}
}
