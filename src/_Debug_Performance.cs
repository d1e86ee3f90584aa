/*
 * Each click sets every listed object's active state to Flag, then flips Flag for the next click.
 */
using UnityEngine;

public class _Debug_Performance : MonoBehaviour {
	
	public GameObject[] ToDeactivate;
	public bool Flag;
	
	void OnMouseDown() {
	
		for (int i = 0; i < ToDeactivate.Length; i++) {
		
			ToDeactivate[i].SetActive(Flag);
		
		}
		
		Flag = !Flag;
		
	}
	
}
