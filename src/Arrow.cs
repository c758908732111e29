/*
 * Bobs its object up and down forever. The tween starts 50 units above the current position and
 * ping-pongs back to it.
 */
using UnityEngine;
using System.Collections;

public class Arrow : MonoBehaviour {

	 private Hashtable hash;

    public void startAnimation() {
        hash = new Hashtable();
		
		hash.Add( "y", gameObject.transform.position.y + 50);
		hash.Add( "looptype", "pingpong");
		hash.Add( "easetype", "easeInOutCubic");
		
		iTween.MoveFrom( gameObject, hash ); 
    }
}
