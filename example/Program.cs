// The host's part of Unity's player and NGUI, and no more: builds each scene's objects with the
// scripts attached, starts them, turns typed commands into input messages and prints the state.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Name of the last scene Load built; set even for an unknown name, which leaves the object
	/// list empty.
	/// </summary>
	public string scene;
	/// <summary>
	/// Set only when a frame ends with Application.quitRequested; Main's read loop stops on it.
	/// </summary>
	public bool quit;
	/// <summary>
	/// Every object of the current scene in creation order, the order in which Send delivers
	/// messages and Print lists them; Load clears it.
	/// </summary>
	List<GameObject> objects = new List<GameObject>();
	/// <summary>
	/// One clip shared by every menu button that Button builds.
	/// </summary>
	AudioClip beep = new AudioClip { name = "beep" };

	/// <summary>
	/// Two arguments override the screen size before the first scene is built, so layout scripts
	/// and the steering button positions see it.
	/// </summary>
	public static void Main(string[] args)
	{
		if (args.Length == 2) {
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Host host = new Host();
		host.Run("load ngui_mainmenu");
		string line;
		// Ends on a quit or at end of input; a bad number in a command prints a message and the
		// loop goes on.
		while (!host.quit && (line = Console.ReadLine()) != null) {
			try {
				host.Run(line);
			} catch (FormatException) {
				Console.WriteLine("not a number: " + line);
			}
		}
	}

	public GameObject Find(string name)
	{
		return objects.Find(o => o.name == name);
	}

	/// <summary>
	/// An accepted command is one frame: input is set, active objects get Update, touches are
	/// cleared, then a quit or pending level is acted on and the state is printed. A rejected
	/// command prints a message and runs no frame.
	/// </summary>
	public void Run(string line)
	{
		// Empty entries are dropped, so "click  Play" with two spaces still gives two words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		GameObject target = words.Length == 2 ? Find(words[1]) : null;
		// Reset every frame so only "wait" advances time; "wait 1.5" gives one Update with
		// deltaTime 1.5.
		Time.deltaTime = 0;
		if (command == "load" && words.Length == 2) {
			// Only records the level; the old scene still gets this frame's Update and the new one
			// is built afterwards.
			Application.LoadLevel(words[1]);
		} else if (command == "wait" && words.Length == 2) {
			Time.deltaTime = Number(words[1]);
		} else if ((command == "touch" || command == "lift") && words.Length == 3) {
			Touch touch = new Touch();
			touch.position = new Vector2(Number(words[1]), Number(words[2]));
			touch.phase = command == "touch" ? TouchPhase.Began : TouchPhase.Ended;
			// The touch is seen only during this frame's Update, in screen pixels, the same space
			// as a GUITexture's pixelInset.
			Input.touches = new[] { touch };
		} else if (command == "hover" && target != null) {
			target.SendMessage("OnMouseEnter");
		} else if (command == "leave" && target != null) {
			target.SendMessage("OnMouseExit");
		} else if (command == "click" && target != null) {
			// A click is sent as mouse down, mouse up, then click, straight to the target before
			// the frame's Update.
			target.SendMessage("OnMouseDown");
			target.SendMessage("OnMouseUp");
			target.SendMessage("OnClick");
		} else {
			Console.WriteLine("unknown command or object: " + line);
			return;
		}
		// Handlers may request a level or a quit here, which the checks below pick up.
		Send("Update");
		Input.touches = new Touch[0];
		// A quit is checked first; if a level was also requested it is not loaded.
		if (Application.quitRequested) {
			Application.quitRequested = false;
			quit = true;
			Console.WriteLine("quit");
			return;
		}
		if (Application.requestedLevel != null)
			Load();
		Print();
	}

	static float Number(string word)
	{
		// Invariant culture makes "1.5" parse the same on any locale; a bad word throws
		// FormatException, which Main catches.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	void Send(string message)
	{
		// Iterates a copy, and activity is checked as each object is reached, so a handler that
		// hides a later object keeps the message from it.
		foreach (GameObject o in objects.ToArray())
			if (o.activeSelf)
				o.SendMessage(message);
	}

	/// <summary>
	/// Clearing requestedLevel first means each request builds once. A new scene gets Start and one
	/// Update before Print; a level or quit it requests then waits for the end of the next frame.
	/// </summary>
	void Load()
	{
		scene = Application.requestedLevel;
		Application.requestedLevel = null;
		objects.Clear();
		switch (scene) {
		case "ngui_mainmenu":
			Add("Showroom").AddComponent<MainMenuShowroom>().carList = Cars(false);
			Add("Play").AddComponent<MainMenu_PlayButtonOnClick>();
			Add("Garage").AddComponent<MainMenuLoadLevelOnClick>().levelToLoad = "Garage";
			Add("Exit").AddComponent<MainMenuExitButton>();
			break;
		case "Garage":
			// One array is shared by Left and Right, so both move through the same cars.
			GameObject[] cars = Cars(false);
			Add("Left").AddComponent<Garage_Left_On_Click>().list = cars;
			Add("Right").AddComponent<Garage_Right_OnClick>().list = cars;
			Add("Select").AddComponent<Garage_Select_Car_OnClick>();
			Add("Back").AddComponent<Garage_Back_OnClick>().levelToLoad = "ngui_mainmenu";
			break;
		case "MainMenu":
			// Loading starts hidden; the buttons get both objects to swap.
			GameObject menu = Add("Menu"), loading = Add("Loading", false);
			GameObject background = Add("Background");
			background.AddComponent<fitScreen>().arkaplan = Texture(background);
			foreach (string name in new[] { "FreeRun", "Races", "Quit" })
				LevelButton(name, "LevelSelection", menu, loading).QuitButton = name == "Quit";
			fitMenuElements fit = menu.AddComponent<fitMenuElements>();
			// The buttons are looked up after LevelButton has added them; earlier, Find would
			// return null.
			fit.freeRunButton = Find("FreeRun").GetComponent<GUITexture>();
			fit.racesButton = Find("Races").GetComponent<GUITexture>();
			fit.quitButton = Find("Quit").GetComponent<GUITexture>();
			fit.maintext = Add("MainText").AddComponent<GUIText>();
			break;
		case "LevelSelection":
			menu = Add("Menu");
			loading = Add("Loading", false);
			foreach (string name in new[] { "DistopiaCity", "CarLunapark" })
				LevelButton(name, "CarSelection", menu, loading).guiTexture.pixelInset = new Rect(0, 0, 256, 256);
			FitMenuElements_LevelSelectionScene tiles = menu.AddComponent<FitMenuElements_LevelSelectionScene>();
			tiles.distopiaCity = Find("DistopiaCity").GetComponent<GUITexture>();
			tiles.carLunapark = Find("CarLunapark").GetComponent<GUITexture>();
			break;
		case "CarSelection":
			menu = Add("Menu");
			loading = Add("Loading", false);
			// Only here does the first car start shown.
			cars = Cars(true);
			// Prev gets buttonName 1 and Next 2; both share the cars array.
			for (int i = 1; i <= 2; i++) {
				CarSelectButton step = Add(i == 1 ? "Prev" : "Next").AddComponent<CarSelectButton>();
				step.buttonName = i;
				step.cars = cars;
			}
			Add("StepBack").AddComponent<CarSelectButton_back>().cars = cars;
			GameObject place = Add("CarPlace");
			place.AddComponent<CarPlaceRotate>().carPlace = place.transform;
			GameObject data = Add("CarData");
			data.AddComponent<GUIText>();
			data.AddComponent<fitMenuElements_CarSelectionScene>().carDataText = data;
			Button<CarSelectionMainMenuScript>("Go", menu, loading);
			Button<CarSelectionMainMenuScript>("Quit", menu, loading).QuitButton = true;
			break;
		case "RigScene":
		case "DistopiaCity":
		case "CarLunapark":
			Add("Race").AddComponent<CarSelection>().cars = Cars(false);
			GameObject left = Add("SteerLeft"), right = Add("SteerRight");
			left.AddComponent<CarLeftButton>().button = Texture(left, new Rect(0, 0, 200, 200)).texture;
			// The right button's x comes from the width at load time: at 1280 it spans 1080 to
			// 1279.
			right.AddComponent<CarRightButton>().button = Texture(right, new Rect(Screen.width - 200, 0, 200, 200)).texture;
			break;
		default:
			Console.WriteLine("no scene " + scene);
			break;
		}
		// Inactive objects, such as Loading or hidden cars, get no Start here, and nothing sends
		// Start later.
		Send("Start");
		Send("Update");
	}

	GameObject Add(string name, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.SetActive(active);
		objects.Add(o);
		return o;
	}

	/// <summary>
	/// Each car's carName equals its object name; at most the first starts active.
	/// </summary>
	GameObject[] Cars(bool firstActive)
	{
		GameObject[] cars = new GameObject[3];
		string[] names = { "Coupe", "Hatchback", "Pickup" };
		for (int i = 0; i < cars.Length; i++) {
			cars[i] = Add(names[i], firstActive && i == 0);
			cars[i].AddComponent<Car>().carName = names[i];
		}
		return cars;
	}

	GUITexture Texture(GameObject o, Rect inset = default)
	{
		GUITexture texture = o.AddComponent<GUITexture>();
		// Named after its object so Print shows which texture is on; the inset defaults to all
		// zeros.
		texture.texture = new Texture2D { name = o.name };
		texture.pixelInset = inset;
		return texture;
	}

	/// <summary>
	/// The script types share no base that declares these fields, so they are resolved at run time;
	/// a type lacking one throws when built.
	/// </summary>
	dynamic Button<T>(string name, GameObject menu, GameObject loading) where T : MonoBehaviour, new()
	{
		GameObject o = Add(name);
		dynamic button = o.AddComponent<T>();
		button.normalTexture = Texture(o).texture;
		button.rollOverTexture = new Texture2D { name = name + "RollOver" };
		// The button's audio property looks up this AudioSource.
		o.AddComponent<AudioSource>();
		button.beep = beep;
		button.menuObject = menu;
		button.loadingText = loading;
		return button;
	}

	MainMenuScriptCsharp LevelButton(string name, string level, GameObject menu, GameObject loading)
	{
		MainMenuScriptCsharp button = Button<MainMenuScriptCsharp>(name, menu, loading);
		button.levelToLoad = level;
		button.ButtonName = name;
		return button;
	}

	void Print()
	{
		Console.WriteLine("scene " + scene);
		foreach (GameObject o in objects) {
			string line = "  " + o.name + (o.activeSelf ? " active" : " inactive");
			GUITexture texture = o.GetComponent<GUITexture>();
			if (texture != null) {
				Rect r = texture.pixelInset;
				line += " texture " + texture.texture.name + " inset " + r.x + "," + r.y + " " + r.width + "x" + r.height;
			}
			if (o.guiText != null)
				line += " offset " + o.guiText.pixelOffset.x + "," + o.guiText.pixelOffset.y;
			// The y angle is printed only when non-zero.
			if (o.transform.eulerAngles.y != 0)
				line += " y " + o.transform.eulerAngles.y;
			Console.WriteLine(line);
		}
		// Prints an empty value when nothing has been saved.
		Console.WriteLine("Car " + PlayerPrefs.GetString("Car"));
		Console.WriteLine("CarRightButton.rightAngle " + CarRightButton.rightAngle);
	}
}
