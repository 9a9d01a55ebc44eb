// Does the engine's part: builds the scene objects, runs their frames, feeds input and triggers.
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static MenuLevelLock menu;
	static GameObject mainCamera;

	public static void Main(string[] args)
	{
		// Each argument has the form key=value, e.g. SavedLevel2=2 sets that key to 2; an argument
		// without '=' throws at pair[1], and a non-integer value throws in int.Parse.
		foreach (string arg in args)
		{
			string[] pair = arg.Split('=');
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
		LoadMenu();
		Debug.Log(Shown());
		for (int n = 1; n <= 5; n++)
			Click(n);
		Touch(1, TouchPhase.Began);
		Touch(1, TouchPhase.Ended);
		Coin("Player", "Enemy");
		Reset();
		LoadMenu();
		Debug.Log(Shown());
	}

	// Builds the menu scene as a scene file would, starts it and runs a frame.
	public static void LoadMenu()
	{
		// Empties the static scene so that Shown and the raycasts see only this menu, not objects
		// left by an earlier load, a coin or the reset object.
		GameObject.scene.Clear();
		mainCamera = new GameObject("Main Camera");
		Camera.main = mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<OnTouch>();
		menu = new GameObject("Menu").AddComponent<MenuLevelLock>();
		// DeclaredOnly limits this to fields MenuLevelLock declares itself; each non-int field
		// gets a GameObject named after it with a capital first letter, e.g. level3Collider
		// becomes Level3Collider, holding its GUITexture or else the GameObject itself.
		foreach (FieldInfo field in typeof(MenuLevelLock).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(int))
				continue;
			GameObject widget = new GameObject(char.ToUpper(field.Name[0]) + field.Name.Substring(1));
			field.SetValue(menu, field.FieldType == typeof(GUITexture) ? widget.AddComponent<GUITexture>() : widget);
			if (field.Name.EndsWith("Collider"))
			{
				Collider collider = widget.AddComponent<Collider>();
				// Character 5 is the digit after "level", so level3Collider becomes a 50 by 50 box
				// at (300, 0, 10), which the camera ray from Spot(3) meets at z 9.5.
				collider.center = Spot(field.Name[5] - '0');
				collider.size = new Vector3(50, 50, 1);
				collider.center.z = 10;
			}
		}
		menu.gameObject.SendMessage("Start");
		Frame();
	}

	public static void Frame()
	{
		menu.gameObject.SendMessage("Update");
		mainCamera.SendMessage("Update");
		// Input is cleared after the frame, so a click or touch is seen by exactly one Update; -1
		// matches no mouse button.
		Input.buttonUp = -1;
		Input.touches = new Touch[0];
	}

	// Where level n's button is on screen.
	static Vector2 Spot(int n)
	{
		return new Vector2(n * 100, 0);
	}

	public static string Shown()
	{
		string shown = "Shown:";
		foreach (GameObject g in GameObject.scene)
		{
			GUITexture texture = g.GetComponent<GUITexture>();
			if (texture != null && texture.enabled)
				shown += " " + g.name;
		}
		return shown;
	}

	public static void Click(int level)
	{
		Input.buttonUp = 0;
		Input.mousePosition = Spot(level);
		Frame();
	}

	public static void Touch(int level, TouchPhase phase)
	{
		Input.touches = new Touch[] { new Touch { position = Spot(level), phase = phase } };
		Frame();
	}

	public static void Coin(params string[] tags)
	{
		GameObject coin = new GameObject("Coin");
		coin.AddComponent<AudioSource>();
		coin.AddComponent<Sounds>().sound = new AudioClip { name = "coin" };
		coin.SendMessage("Start");
		// Start runs before any trigger, and each tag gets its own tagged GameObject whose
		// Collider2D is passed as the message argument.
		foreach (string tag in tags)
			coin.SendMessage("OnTriggerEnter2D", new GameObject(tag) { tag = tag }.AddComponent<Collider2D>());
	}

	// The reset scene.
	public static void Reset()
	{
		new GameObject("Reset").AddComponent<DestroyLevels>().gameObject.SendMessage("Start");
	}
}
