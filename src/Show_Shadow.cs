/*
 * Sets this object's light to the configured shadow type once at start.
 */
using UnityEngine;

public class Show_Shadow : MonoBehaviour {
	
	public LightShadows ShadowType;
	public bool ShadowOn = true;
	
	void Start () {
		
		gameObject.light.shadows = ShadowType;
		
	}

}
