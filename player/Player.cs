// The start: the host part of Unity's player for this game. It registers the game's scenes in
// build order, each as code that creates the scene's objects and sets the scripts' fields as the
// scene would, loads the first, and plays it from typed commands in place of a finger.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene of the game as code and drives Engine frame by frame from text commands read
/// on standard input. Main calls Start, which registers four scene entries in build order (both
/// city levels share one builder), marks the platform as Android, loads entry 0 and runs one frame
/// so its scripts get Awake and Start. Each later input line goes to Run, where an exception is
/// printed instead of ending the loop. Game time moves only through Engine.Frame with the fixed
/// Step: tap runs two frames, back one, and wait S about S / Step. The scene builders share Make,
/// Button, Box and Audible, creating objects and setting the scripts' fields to them.
/// </summary>
public static class Player
{
	/// <summary>
	/// 50 frames a second, in unscaled time.
	/// </summary>
	private const float Step = 0.02f;

	/// <summary>
	/// Indexed by slot / 5 in Button, so slots 0 to 4 take 0.1 and slots 20 to 24 take 0.5; a slot
	/// of 25 or more runs past the array and throws IndexOutOfRangeException.
	/// </summary>
	private static readonly float[] Rows = { 0.1f, 0.3f, 0.7f, 0.9f, 0.5f };

	public static void Main()
	{
		// The first scene is loaded and has had one frame before any command is read.
		Player.Start();
		string line;
		// ReadLine gives null at the end of input, which ends the program.
		while ((line = Console.ReadLine()) != null)
		{
			// A missing word, a number that does not parse or an unknown name throws here; the
			// message is printed and the next line is read, with the scene left as the command had
			// changed it so far.
			try
			{
				Player.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	public static void Start()
	{
		// Cleared so that a second call does not add the scenes again; the list positions are the
		// level indices that Load, Application.LoadLevel(int) and Application.loadedLevel use.
		Engine.scenes.Clear();
		Engine.scenes.Add(new KeyValuePair<string, Action>("MainMenuTheCity", Player.MainMenuScene));
		Engine.scenes.Add(new KeyValuePair<string, Action>("levelSelectionLive", Player.LevelSelectionScene));
		Engine.scenes.Add(new KeyValuePair<string, Action>("TheCity1", Player.CityScene));
		Engine.scenes.Add(new KeyValuePair<string, Action>("TheCity2", Player.CityScene));
		// Set before the first scene loads, so scripts see Android from their first Awake on.
		Application.platform = RuntimePlatform.Android;
		Engine.Load(0);
		Engine.Frame(Player.Step);
	}

	/// <summary>
	/// tap NAME, back, wait S, move NAME x y z, move NAME OTHER, show NAME, prefs.
	/// </summary>
	public static void Run(string line)
	{
		Console.WriteLine("> " + line);
		// RemoveEmptyEntries keeps runs of spaces from making empty words; a blank line gives no
		// words, which selects "" and prints the help.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0])
		{
			case "tap":
				GameObject tapped = GameObject.Find(words[1]);
				GUITexture button = tapped == null ? null : tapped.GetComponent<GUITexture>();
				// Null both when no object has the name and when the object has no GUITexture.
				if (button == null)
				{
					Console.WriteLine("nothing to tap: " + words[1]);
					return;
				}
				// A finger goes down on the button's centre for one frame and lifts the next.
				Vector2 centre = button.GetScreenRect().center;
				// In the Began frame Engine hit-tests the active GUITextures and sends OnMouseDown
				// to the one hit; in the Ended frame it sends OnMouseUp to that same object,
				// wherever the finger is then.
				Player.Touch(centre, TouchPhase.Began);
				Player.Touch(centre, TouchPhase.Ended);
				// Without this the Ended touch would stay in the array, so frames run by later
				// commands would still report a touch and keep the mouse on the button.
				Input.touches = new Touch[0];
				break;
			case "back":
				// Input.GetKey(KeyCode.Escape) is true in this one frame only; 0 afterwards
				// matches no key.
				Input.keyHeld = KeyCode.Escape;
				Engine.Frame(Player.Step);
				Input.keyHeld = 0;
				break;
			case "wait":
				// Rounding rather than truncating keeps wait 1 at 50 frames even when the float
				// quotient falls just below 50; a value under half a step or a negative one runs
				// no frame.
				for (int n = (int)Math.Round(Player.Number(words[1]) / Player.Step); n > 0; n--)
				{
					Engine.Frame(Player.Step);
				}
				break;
			case "move":
				// Three words copy the position of the object named in the third word; otherwise
				// words three to five are x, y and z, and fewer words throw
				// IndexOutOfRangeException, which Main prints.
				Player.Named(words[1]).transform.position = words.Length == 3 ? Player.Named(words[2]).transform.position : new Vector3(Player.Number(words[2]), Player.Number(words[3]), Player.Number(words[4]));
				break;
			case "show":
				GameObject named = Player.Named(words[1]);
				Console.WriteLine(named.name + ": active " + named.activeInHierarchy + ", position " + named.transform.position);
				// The Transform is left out because its position is already printed on the line
				// above.
				foreach (Component component in named.GetComponents<Component>().Where(c => !(c is Transform)))
				{
					// GetFields with no flags lists public fields, both instance and static, and
					// each value is formatted by Text.
					Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", component.GetType().GetFields().Select(f => f.Name + " " + Player.Text(f.GetValue(component)))));
				}
				break;
			case "prefs":
				// PlayerPrefs keeps its values in a SortedDictionary, so they print ordered by
				// key.
				foreach (KeyValuePair<string, int> pref in PlayerPrefs.values)
				{
					Console.WriteLine(pref.Key + " " + pref.Value);
				}
				break;
			default:
				Console.WriteLine("commands: tap NAME, back, wait S, move NAME x y z, move NAME OTHER, show NAME, prefs");
				break;
		}
	}

	private static void Touch(Vector2 position, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = position, phase = phase } };
		Engine.Frame(Player.Step);
	}

	private static float Number(string word)
	{
		// The invariant culture makes "1.5" parse the same under any locale; text that is not a
		// number throws FormatException, which Main prints.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The first object of that name in the scene, active or not.
	/// </summary>
	public static GameObject Named(string name)
	{
		// List.Find returns the first match in Engine.objects order, active or not, or null.
		GameObject found = Engine.objects.Find(o => o.name == name);
		if (found == null)
		{
			throw new ArgumentException("no object named " + name);
		}
		return found;
	}

	/// <summary>
	/// Unity objects print as their name and arrays recursively, so a pair from Pair("play") prints
	/// as [play_0, play_1]; anything else goes through invariant Convert.ToString, and null prints
	/// as null.
	/// </summary>
	private static string Text(object value)
	{
		if (value is UnityEngine.Object)
		{
			return ((UnityEngine.Object)value).name;
		}
		if (value is Array)
		{
			return "[" + string.Join(", ", ((Array)value).Cast<object>().Select(Player.Text)) + "]";
		}
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	// The scenes' builders and their helpers. Art is a blank placeholder with a telling name.

	private static T Art<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	/// <summary>
	/// A button's normal (index 0) and selected (index 1) textures.
	/// </summary>
	private static Texture2D[] Pair(string name)
	{
		// Every call makes two new textures, so calling Pair twice with one name gives four
		// distinct objects carrying two names.
		return new[] { Player.Art<Texture2D>(name + "_0"), Player.Art<Texture2D>(name + "_1") };
	}

	private static GameObject Make(string name, GameObject parent, Vector3 position)
	{
		GameObject made = new GameObject(name);
		// A null parent leaves the object at the root of the scene.
		made.transform.parent = parent == null ? null : parent.transform;
		made.transform.position = position;
		return made;
	}

	/// <summary>
	/// Slots 0 to 19 fill rows at y 0.1, 0.3, 0.7 and 0.9, five a row; slots 20 to 24 the row at
	/// y 0.5. No two buttons of a scene share a slot, so none overlaps another.
	/// </summary>
	private static GUITexture Button(string name, GameObject parent, int slot)
	{
		// Slot 7 gives x = 0.1 + 0.2 * (7 % 5) = 0.5 and y = Rows[7 / 5] = 0.3; slot 21 gives x
		// 0.3 and y 0.5.
		GUITexture button = Player.Make(name, parent, new Vector3(0.1f + 0.2f * (slot % 5), Player.Rows[slot / 5], 0)).AddComponent<GUITexture>();
		// The inset centres an 80 by 60 pixel rect on the transform's viewport point, which is the
		// rect tap aims at and HitTest checks.
		button.pixelInset = new Rect(-40, -30, 80, 60);
		button.texture = Player.Art<Texture2D>(name + "_0");
		return button;
	}

	private static Collider Box(string name, GameObject parent, Vector3 position, Vector3 size)
	{
		Collider box = Player.Make(name, parent, position).AddComponent<Collider>();
		box.size = size;
		return box;
	}

	private static GameObject Audible<T>(string name, GameObject parent) where T : MonoBehaviour, new()
	{
		GameObject audible = Player.Make(name, parent, Vector3.zero);
		audible.AddComponent<AudioSource>().clip = Player.Art<AudioClip>(name);
		audible.AddComponent<T>();
		return audible;
	}

	private static GameObject BackgroundMusic(string name)
	{
		GameObject music = Player.Audible<Music>(name, null);
		music.GetComponent<Music>().AudioClips = new[] { Player.Art<AudioClip>("music0"), Player.Art<AudioClip>("music1"), Player.Art<AudioClip>("music2") };
		return music;
	}

	private static void MainMenuScene()
	{
		// Engine.Load destroys every object of the previous scene, so each builder makes its own
		// UnityShowAds.
		new GameObject("UnityShowAds").AddComponent<UnityShowAds>();
		MainMenu menu = Player.Audible<MainMenu>("MainMenu", null).GetComponent<MainMenu>();
		menu.audio.clip = Player.Art<AudioClip>("menuMusic");
		menu.play = Player.Button("play", null, 0);
		menu.playSelectors = Player.Pair("play");
		menu.more = Player.Button("more", null, 1);
		menu.moreSelectors = Player.Pair("more");
		menu.music = Player.Button("music", null, 2);
		menu.musicSelectors = Player.Pair("music");
		menu.sound = Player.Button("sound", null, 3);
		menu.soundSelectors = Player.Pair("sound");
		menu.ArmybusIcon = Player.Button("ArmybusIcon", null, 4);
		menu.ArmybusIconSel = Player.Pair("ArmybusIcon");
		menu.button_click = Player.Art<AudioClip>("button_click");
		menu.busSound = Player.Audible<Sound>("busSound", null);
		menu.BGMusic = Player.BackgroundMusic("BGMusic");
		menu.exitPopUp = new GameObject("exitPopUp");
		// The exit popup starts inactive, so none of its scripts get Awake or messages until it is
		// activated.
		menu.exitPopUp.SetActive(false);
	}

	private static void LevelSelectionScene()
	{
		new GameObject("UnityShowAds").AddComponent<UnityShowAds>();
		SelectLevel select = Player.Audible<SelectLevel>("SelectLevel", null).GetComponent<SelectLevel>();
		select.back = Player.Button("back", null, 0);
		select.backSecelctor = Player.Pair("back");
		select.laoding = new GameObject("loading");
		select.Ads = new GameObject("Ads");
		custumAds banners = select.Ads.AddComponent<custumAds>();
		// The two ad buttons are children of Ads, so deactivating Ads also makes them inactive in
		// the hierarchy and out of the tap hit test; slots 1 and 2 keep them clear of back in slot
		// 0.
		banners.Ads = new[] { Player.Button("ad0", select.Ads, 1), Player.Button("ad1", select.Ads, 2) };
		banners.Link = new[] { "https://ads.example.com/banner0", "https://ads.example.com/banner1" };
		// Eleven levels: lock_unlock reads index MissionClear, which is 10 once the tenth is cleared.
		select.levels = new GUITexture[11];
		select.lockedImg = new GameObject[11];
		select.normalTexutre = new Texture2D[11];
		select.levelSecelctor = new Texture2D[11];
		for (int k = 0; k < 11; k++)
		{
			// Slots 3 to 13 follow the back and ad buttons without overlapping them, filling the
			// rows at y 0.1, 0.3 and 0.7.
			select.levels[k] = Player.Button("level" + k, null, 3 + k);
			select.lockedImg[k] = new GameObject("lock" + k);
			// Each Pair call makes new textures, so the normal and selected textures of a level
			// come from separate pairs but still carry the names levelk_0 and levelk_1.
			select.normalTexutre[k] = Player.Pair("level" + k)[0];
			select.levelSecelctor[k] = Player.Pair("level" + k)[1];
		}
		select.button_click = Player.Art<AudioClip>("button_click");
	}

	private static void CityScene()
	{
		new GameObject("UnityShowAds").AddComponent<UnityShowAds>();
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<CamMouseOrbit>();
		camera.AddComponent<CamFixTo>();
		camera.AddComponent<CamSmoothFollow>().enabled = false;
		Player.Box("ground", null, Vector3.zero, new Vector3(2000, 1, 2000));
		GameObject bus = Player.Box("Bus", null, new Vector3(0, 1.5f, 0), new Vector3(3, 3, 8)).gameObject;
		bus.tag = "Bus";
		bus.AddComponent<Rigidbody>();
		CarControl control = bus.AddComponent<CarControl>();
		control.gearInput = 1;
		control.motorInput = 1;
		Player.Box("FL_Collider", bus, new Vector3(-1.5f, 1.5f, 4), new Vector3(1, 1, 1));
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		// Each mission's bus stops lie 40 apart along the bus's road, x 40, 80, ...
		int[] stops = { 2, 3, 5, 6, 7, 8, 9, 10, 11, 12 };
		GameObject missions = new GameObject("missions");
		GameObject[] officers = { Player.Officer("officer0", bus), Player.Officer("officer1", bus) };
		// Both arrays get ten entries, one per element of stops.
		manager.missions = new GameObject[10];
		manager.Inst = new GUIText[10];
		for (int k = 0; k < 10; k++)
		{
			// Every mission sits under missions, the object Pause is given, so switching that one
			// object switches all mission stops.
			manager.missions[k] = Player.Make("mission" + k, missions, Vector3.zero);
			for (int n = 0; n < stops[k]; n++)
			{
				// Stop n of mission k is at x = 40 * (n + 1): mission 0's two stops are at x 40
				// and 80, mission 9's twelve run out to x 480, each a 10-unit trigger cube.
				Collider stop = Player.Box("stop" + k + "_" + n, manager.missions[k], new Vector3(40 * (n + 1), 1.5f, 0), new Vector3(10, 10, 10));
				stop.isTrigger = true;
				Trigger trigger = stop.gameObject.AddComponent<Trigger>();
				trigger.busControl = control;
				trigger.policeofficers = officers;
				trigger.child = Player.Make(stop.name + "_sign", stop.gameObject, stop.transform.position);
				trigger.child.AddComponent<Animation>();
			}
			manager.Inst[k] = Player.Make("inst" + k, null, Vector3.zero).AddComponent<GUIText>();
			// For mission 2 this reads "Stop at the 5 bus stops before the time runs out".
			manager.Inst[k].text = "Stop at the " + stops[k] + " bus stops before the time runs out";
		}
		manager.HUD = new GameObject("HUD");
		manager.text = new GameObject("text");
		manager.timer = Player.Make("timer", manager.text, Vector3.zero).AddComponent<GUIText>();
		// Slots in this scene: pause 0, HUD buttons 1 to 4, completion screen 5 to 7, failure
		// screen 8 and 9, pause window 21 to 23, so no two buttons share one.
		manager.pauseTexture = Player.Button("pause", null, 0);
		manager.bg_Music = Player.BackgroundMusic("bgMusic");
		manager.bus_sound = Player.Audible<Sound>("busSound", null);
		// EndScreen deactivates both screens, so their GameOver scripts get no Awake until one is
		// shown.
		manager.taskComp = Player.EndScreen("taskComp", "comp", 5, manager.bg_Music);
		manager.taskFail = Player.EndScreen("taskFail", "fail", 8, manager.bg_Music);
		Task task = manager.taskComp.AddComponent<Task>();
		// Task's replay is the completion screen's own replay button, not a new one, so this must
		// come after EndScreen has set rePlay.
		task.replay = manager.taskComp.GetComponent<GameOver>().rePlay;
		// Parented to taskComp, so the next button is hidden and shown with that screen.
		task.next = Player.Button("compNext", manager.taskComp, 7);
		Pause pause = Player.Audible<Pause>("Pause", null).GetComponent<Pause>();
		pause.pause = manager.pauseTexture;
		pause.pauseSelectors = Player.Pair("pause");
		// The window sits at the viewport centre, and its three buttons fill the row at y 0.5.
		pause.pasuseWindow = Player.Make("pauseWindow", null, new Vector3(0.5f, 0.5f, 0));
		pause.resume = Player.Button("resume", pause.pasuseWindow, 21);
		pause.resumeSelectors = Player.Pair("resume");
		pause.quit = Player.Button("quit", pause.pasuseWindow, 22);
		pause.quitSelectors = Player.Pair("quit");
		pause.rePlay = Player.Button("pauseReplay", pause.pasuseWindow, 23);
		pause.replaySelectors = Player.Pair("pauseReplay");
		pause.HUD = manager.HUD;
		pause.text = manager.text;
		pause.missions = missions;
		pause.pauseTexture = manager.pauseTexture;
		pause.bg_Music = manager.bg_Music;
		pause.button_click = Player.Art<AudioClip>("button_click");
		Player.HudButtons(manager.HUD, control);
		Player.World(bus);
	}

	private static GameObject Officer(string name, GameObject bus)
	{
		// Both officers start at (20, 1, 10) with their follower disabled, aimed at the bus and
		// moving at speed 2 once enabled.
		GameObject officer = Player.Make(name, null, new Vector3(20, 1, 10));
		officer.AddComponent<Animation>();
		MoveTowardsBus follow = officer.AddComponent<MoveTowardsBus>();
		follow.target = bus.transform;
		follow.speed = 2;
		follow.enabled = false;
		return officer;
	}

	/// <summary>
	/// taskComp or taskFail, hidden: its replay and home buttons, prefix + "Replay" and "Home".
	/// </summary>
	private static GameObject EndScreen(string name, string prefix, int slot, GameObject music)
	{
		GameObject screen = Player.Audible<GameOver>(name, null);
		// Deactivated right after the scripts are added, so Engine skips Awake and Start for this
		// screen until something activates it.
		screen.SetActive(false);
		GameOver over = screen.GetComponent<GameOver>();
		over.rePlay = Player.Button(prefix + "Replay", screen, slot);
		over.rePlaySelectors = Player.Pair(prefix + "Replay");
		// The home button takes the slot after replay: 5 and 6 for taskComp, 8 and 9 for taskFail.
		over.home = Player.Button(prefix + "Home", screen, slot + 1);
		over.homeSelectors = Player.Pair(prefix + "Home");
		over.button_click = Player.Art<AudioClip>("button_click");
		over.bg_Music = music;
		return screen;
	}

	private static void HudButtons(GameObject hud, CarControl control)
	{
		// The HUD buttons are children of hud and use slots 1 to 4 beside pause in slot 0.
		GUITexture horn = Player.Button("horn", hud, 1);
		horn.gameObject.AddComponent<AudioSource>();
		HornBtn hornBtn = horn.gameObject.AddComponent<HornBtn>();
		hornBtn.bc = horn;
		hornBtn.Btn_type = "Horn";
		hornBtn.Sound = Player.Art<AudioClip>("horn");
		hornBtn.normalBtn = Player.Pair("horn")[0];
		hornBtn.SelBtn = Player.Pair("horn")[1];
		GUITexture siren = Player.Button("siren", hud, 2);
		siren.gameObject.AddComponent<AudioSource>();
		SirenBtn sirenBtn = siren.gameObject.AddComponent<SirenBtn>();
		sirenBtn.bp = siren;
		sirenBtn.Btn_type = "siren";
		sirenBtn.Sound = Player.Art<AudioClip>("siren");
		sirenBtn.normalBtn = Player.Pair("siren")[0];
		sirenBtn.SelBtn = Player.Pair("siren")[1];
		GUITexture handbrake = Player.Button("handbrake", hud, 3);
		HandbrakeBtn handbrakeBtn = handbrake.gameObject.AddComponent<HandbrakeBtn>();
		handbrakeBtn.handbrakeBtn = handbrake;
		handbrakeBtn.Btn_type = "handbrake";
		handbrakeBtn.normalBtn = Player.Pair("handbrake")[0];
		handbrakeBtn.SelectBtn = Player.Pair("handbrake")[1];
		handbrakeBtn.carcontrol = control;
		GUITexture camera = Player.Button("camera", hud, 4);
		ChangeCameraPosition cameraBtn = camera.gameObject.AddComponent<ChangeCameraPosition>();
		cameraBtn.cameraBtn = camera;
		cameraBtn.Btn_type = "camera_change_Btn";
		cameraBtn.normalBtn = Player.Pair("camera")[0];
		cameraBtn.SelectBtn = Player.Pair("camera")[1];
	}

	/// <summary>
	/// The traffic car and its route, the walker, the soldier, the truck, a passenger and a police
	/// car's lights.
	/// </summary>
	private static void World(GameObject bus)
	{
		// The traffic car starts at x -200, well away from the bus stops along the x axis at z 0,
		// and gets mass 100.
		GameObject car = Player.Box("aiCar", null, new Vector3(-200, 1.5f, 0), new Vector3(2, 1, 4)).gameObject;
		car.AddComponent<Rigidbody>().mass = 100;
		AI_Script ai = car.AddComponent<AI_Script>();
		// The wheels sit 1 unit to each side of the car's centre and 1.5 units to front and back,
		// at y 0.5.
		ai.frontLeftWheel = Player.Box("FL", car, new Vector3(-201, 0.5f, 1.5f), new Vector3(1, 1, 1)).transform;
		ai.frontRightWheel = Player.Box("FR", car, new Vector3(-199, 0.5f, 1.5f), new Vector3(1, 1, 1)).transform;
		ai.backLeftWheel = Player.Box("BL", car, new Vector3(-201, 0.5f, -1.5f), new Vector3(1, 1, 1)).transform;
		ai.backRightWheel = Player.Box("BR", car, new Vector3(-199, 0.5f, -1.5f), new Vector3(1, 1, 1)).transform;
		ai.getPlayerCar(bus);
		// The car never turns by itself here, so the route runs nearly straight ahead of it.
		Vector3[] route = { new Vector3(-200, 1.5f, 8), new Vector3(-195, 1.5f, 40), new Vector3(-190, 1.5f, 80), new Vector3(-185, 1.5f, 120) };
		WayPoint[] points = new WayPoint[route.Length];
		for (int n = 0; n < route.Length; n++)
		{
			Collider point = Player.Box("wp" + n, null, route[n], new Vector3(10, 10, 10));
			point.isTrigger = true;
			points[n] = point.gameObject.AddComponent<WayPoint>();
		}
		for (int n = 0; n < route.Length; n++)
		{
			// The modulo closes the route into a loop: wp3's next is wp0.
			points[n].next = points[(n + 1) % route.Length];
		}
		// Only wp0 is marked, so WayPoint.Awake stores it in WayPoint.start on the scene's first
		// frame.
		points[0].isStart = true;
		Player.Box("Body", null, new Vector3(-174.5f, 1.5f, 170), new Vector3(3, 3, 5)).gameObject.layer = 8;
		GameObject walker = Player.Make("walker", null, new Vector3(60, 1, -40));
		walker.AddComponent<NavMeshAgent>();
		// The walker starts at (60, 1, -40) and its three targets are the other corners of a
		// 12-unit square around that point.
		walker.AddComponent<ac>().targets = new[] { Player.Make("target0", null, new Vector3(60, 1, -28)).transform, Player.Make("target1", null, new Vector3(72, 1, -28)).transform, Player.Make("target2", null, new Vector3(72, 1, -40)).transform };
		GameObject soldier = Player.Make("soldier", null, new Vector3(0, 1.5f, -40));
		soldier.AddComponent<NavMeshAgent>();
		soldier.AddComponent<Animation>();
		soldier.AddComponent<NavMesh>().target = bus;
		MoveTowards truck = Player.Make("truck", null, new Vector3(100, 1.5f, 20)).AddComponent<MoveTowards>();
		truck.TruckSoundController = true;
		truck.willMoveBack = true;
		// The truck starts at z 20, aims at z 40, and moves at speed 10.
		truck.target = new Vector3(100, 1.5f, 40);
		truck.speed = 10;
		Player.Box("passenger", null, new Vector3(20, 1.5f, 0), new Vector3(1, 2, 1)).isTrigger = true;
		// Finds the trigger box created on the line above by its name, passenger.
		GameObject.Find("passenger").AddComponent<EnterBus>();
		TopLights lights = new GameObject("policeCar").AddComponent<TopLights>();
		lights.Redlight = Player.Make("redLight", lights.gameObject, Vector3.zero).AddComponent<Light>();
		lights.Bluelight = Player.Make("blueLight", lights.gameObject, Vector3.zero).AddComponent<Light>();
	}
}
