/*
 * Switches between a fixed 694x463 window and fullscreen at the current resolution. The switch can
 * come from F11 or from a click on a GUI button whose texture shows the mode along with hover and
 * press. Nothing toggles unless GoFull is set.
 */
using UnityEngine;

public class ToggleFullscreen : MonoBehaviour {
	
	public bool fullScreen;
	public bool GoFull;
	public Resolution Res;
	/// <summary>
	/// Indices 0–2 hold the windowed normal, hover and pressed textures, and 3–5 the same three for
	/// fullscreen, so six entries are needed.
	/// </summary>
	public Texture2D[] Toggle;
	
	void Start () {
		fullScreen = false;
		Screen.SetResolution(694, 463, false);
		guiTexture.texture = Toggle[0];
	}
	
	void Update () {
		if (Input.GetKeyUp(KeyCode.F11)) {
			ToggleScreen();
		}
	}
	
	void OnMouseEnter() {
		if (fullScreen) {
			guiTexture.texture = Toggle[4];
		} else {
			guiTexture.texture = Toggle[1];
		}
	}
	
	void OnMouseExit() {
		if (fullScreen) {
			guiTexture.texture = Toggle[3];
		} else {
			guiTexture.texture = Toggle[0];
		}
	}
	
	void OnMouseDown() {
		if (fullScreen) {
			guiTexture.texture = Toggle[5];
		} else {
			guiTexture.texture = Toggle[2];
		}
	}
	
	void OnMouseUp() {
		ToggleScreen();
	}
	
	void ToggleScreen() {
		if (GoFull) {
			if (!fullScreen) {
				// Captured before switching, so fullscreen takes the current resolution.
				Res = Screen.currentResolution;
				fullScreen = true;
				Screen.SetResolution(Res.width, Res.height, true);
				guiTexture.texture = Toggle[4];
			} else {
				fullScreen = false;
				Screen.SetResolution(694, 463, false);
				guiTexture.texture = Toggle[0];
			}
		}
	}
}
