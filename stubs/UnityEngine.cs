// A plain stand-in for the Unity engine: only what src/ and example/ call, and Engine.Frame,
// the engine's loop. It draws nothing.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public enum LightShadows { None, Hard, Soft }
public enum KeyCode { F11 }
public struct Resolution { public int width, height; }

public class Object {
	/// <summary>
	/// Only null counts as false in this stub, whereas Unity also treats a destroyed object as
	/// false.
	/// </summary>
	public static implicit operator bool(Object o) => o != null;

	public static Object[] FindObjectsOfType(Type t) {
		var found = GameObject.Active().SelectMany(g => g.components).Where(t.IsInstanceOfType).ToArray();
		var all = (Object[]) Array.CreateInstance(t, found.Length);
		found.CopyTo(all, 0);
		return all;
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = new();
	internal List<Component> components = new();
	internal bool started;
	public bool activeSelf = true;
	public GameObject() { scene.Add(this); }
	internal static IEnumerable<GameObject> Active() => scene.Where(g => g.activeSelf);
	public Light light => GetComponent<Light>();
	public GUIText guiText => GetComponent<GUIText>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value) { activeSelf = value; }

	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public void SendMessage(string name) {
		foreach (var c in components) c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
}

public class MonoBehaviour : Component {
	internal List<IEnumerator> routines = new();
	public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
}

public class Light : Component { public LightShadows shadows; }
public class GUIText : Component { public string text; }
public class GUITexture : Component { public Texture2D texture; }
public class Texture2D : Object { }
public class Mesh : Object { public int vertexCount; public int[] triangles; }
public class MeshFilter : Component { public Mesh sharedMesh; }
public class SkinnedMeshRenderer : Component { public Mesh sharedMesh; }

public class WaitForSeconds(float seconds) {
	internal float due = Time.time + seconds;
}

public static class Time {
	public static float deltaTime;
	internal static float time;
}

public static class Input {
	internal static string[] keys;
	public static bool GetKeyDown(string key) => keys.Contains(key);
	/// <summary>
	/// A key tapped this frame counts as both down and up here, while Unity's GetKeyUp is true only
	/// on the frame the key is released.
	/// </summary>
	public static bool GetKeyUp(KeyCode key) => GetKeyDown(key.ToString().ToLower());
}

public static class Screen {
	public static int width, height;
	public static bool fullScreen;
	public static Resolution currentResolution = new() { width = 1920, height = 1080 };
	public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
}

public static class Application {
	/// <summary>
	/// Writes an empty file and ignores superSize, unlike Unity, which saves a PNG of the screen.
	/// </summary>
	public static void CaptureScreenshot(string filename, int superSize) { File.WriteAllText(filename, ""); }
}

public static class Engine {
	// input sends the frame's messages, after Start.
	public static void Frame(float deltaTime, string[] keys, Action input) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		Input.keys = keys;
		foreach (var g in GameObject.Active().Where(g => !g.started)) { g.started = true; g.SendMessage("Start"); }
		input();
		foreach (var g in GameObject.Active()) {
			g.SendMessage("Update");
			// Steps the coroutines that are due and drops those that end.
			foreach (var b in g.components.OfType<MonoBehaviour>()) b.routines.RemoveAll(r => !(r.Current is WaitForSeconds w && w.due > Time.time) && !r.MoveNext());
		}
	}
}
