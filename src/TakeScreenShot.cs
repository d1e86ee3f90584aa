/*
 * On F9, saves a screenshot at double resolution under the first numbered file name that does not
 * already exist.
 */
using UnityEngine;
using System.IO;

public class TakeScreenShot : MonoBehaviour {

	int screenshotCount;
	
	void Update() {
		if (Input.GetKeyDown("f9")) {
			string screenshotFilename;
			// The counter persists between presses, so each capture starts after the last number
			// used.
			do {
				screenshotCount++;
				screenshotFilename = "screenshot" + screenshotCount + ".png";
			} while (File.Exists(screenshotFilename));
			
			Application.CaptureScreenshot(screenshotFilename, 2);
		}
	}
}
