// The start: does the engine's part for src/, in one small scene.
using UnityEngine;

/// <summary>
/// Builds the example scene and plays it one frame per line of input, reporting the state after
/// each frame.
/// </summary>
public static class Program {
	/// <summary>
	/// Scene objects by name, refilled by each Build call; Add registers every new object here.
	/// </summary>
	static Dictionary<string, GameObject> objects;
	public static ToggleFullscreen toggle;

	public static void Main() {
		Build();
		// Each input line is one frame; the loop ends at end of input.
		for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Play(line));
	}

	public static void Build() {
		// Repeated Build calls start over from an empty scene; without this, objects from an
		// earlier build would still get Start and Update and be found by FindObjectsOfType.
		GameObject.scene.Clear();
		objects = new();
		var light = Add("light");
		light.AddComponent<Light>();
		light.AddComponent<Show_Shadow>().ShadowType = LightShadows.Soft;
		var button = Add("button");
		button.AddComponent<GUITexture>();
		toggle = button.AddComponent<ToggleFullscreen>();
		toggle.GoFull = true;
		// The report's button frame is this array's index of the texture being shown, or -1 if
		// none is.
		toggle.Toggle = Enumerable.Range(0, 6).Select(i => new Texture2D()).ToArray();
		button.AddComponent<TakeScreenShot>();
		var text = Add("text");
		text.AddComponent<GUIText>();
		text.AddComponent<_Debug_FrameRate_ETC>();
		// The cube has 24 vertices and 36 indices, so 12 triangles; the character has 500 vertices
		// and 2700 indices, so 900 triangles.
		Add("cube").AddComponent<MeshFilter>().sharedMesh = new() { vertexCount = 24, triangles = new int[36] };
		Add("character").AddComponent<SkinnedMeshRenderer>().sharedMesh = new() { vertexCount = 500, triangles = new int[2700] };
		// This filter's sharedMesh stays null.
		Add("empty").AddComponent<MeshFilter>();
		Add("switch").AddComponent<_Debug_Performance>().ToDeactivate = new[] { objects["cube"] };
	}

	static GameObject Add(string name) => objects[name] = new();

	// Words are keys tapped; "<object> <message>" also sends that message.
	public static string Play(string line) {
		var words = line.Split();
		// Every call advances the game by 0.25 seconds. The first word picks the object and the
		// last word the message. A lone key such as "f11", or an empty line (split into one empty
		// word), names no object, so nothing is sent.
		Engine.Frame(0.25f, words, () => objects.GetValueOrDefault(words[0])?.SendMessage(words.Last()));
		return $"{Screen.width}x{Screen.height} full screen {Screen.fullScreen}, button frame {Array.IndexOf(toggle.Toggle, toggle.guiTexture.texture)}, shadows {objects["light"].light.shadows}, cube active {objects["cube"].activeSelf}, {objects["text"].guiText.text?.Replace("\n", ", ")}";
	}
}
