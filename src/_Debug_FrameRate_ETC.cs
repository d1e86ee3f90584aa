/*
 * Once a second, sums the vertex and triangle counts of every mesh filter and skinned mesh in the
 * scene. It shows these totals with the frame rate in this object's GUI text.
 */
using UnityEngine;
using System.Collections;

public class _Debug_FrameRate_ETC : MonoBehaviour {
	
	void Start () {
	
		StartCoroutine(GetDeltaTime());
		
	}
	
	IEnumerator GetDeltaTime() {
		
		int vertices = 0;
		int tris = 0;
		
		while (true) {
			yield return new WaitForSeconds(1);
			// Reset on each pass so the totals describe the current scene rather than a running
			// sum.
			vertices = 0;
			tris = 0;
			
			MeshFilter[] allMeshFilters = (MeshFilter[]) FindObjectsOfType(typeof(MeshFilter));
			SkinnedMeshRenderer[] allSkinnedMeshes = (SkinnedMeshRenderer[]) FindObjectsOfType(typeof(SkinnedMeshRenderer));
			
			foreach (MeshFilter MF in allMeshFilters) {
				if (MF.sharedMesh) {
					vertices += MF.sharedMesh.vertexCount;
					// Three indices make one triangle, so 36 indices count as 12 triangles.
					tris += (MF.sharedMesh.triangles.Length / 3);
				}
			}
			
			foreach (SkinnedMeshRenderer SMR in allSkinnedMeshes) {
				if (SMR.sharedMesh) {
					vertices += SMR.sharedMesh.vertexCount;
					tris += (SMR.sharedMesh.triangles.Length  / 3);
				}
			}
			
			// The rate comes from the last frame alone, so a delta of 0.02 s shows 50.
			gameObject.guiText.text = "Frame Rate: " + (1.0f/Time.deltaTime) + "\n" + "Vertex count: " + vertices + "\n" + "Triangle count: " + tris;
		}
			
	}
	
}
