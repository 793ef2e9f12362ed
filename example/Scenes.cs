// The build's four scenes, put together in code as the editor would have them: the game's scripts on
// their objects, with every field they read assigned. Nothing here does a script's work.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Register() {
		// Registration order sets each scene's index, which Host.LoadScene(int) uses: MainMenu is
		// 0, where Program starts, InAppPurchase is 1, madlevel is 2 and gameplay is 3. Lookups by
		// name ignore case.
		Host.AddScene("MainMenu", MainMenu);
		Host.AddScene("InAppPurchase", InAppPurchase);
		// The level select scene holds one bare object, so the play command works here only
		// through MadLevel, which loads the level's scene by name.
		Host.AddScene("madlevel", () => new GameObject("LevelSelect"));
		Host.AddScene("gameplay", Gameplay);
	}

	/// <summary>An object at a world position, under a parent if one is given.</summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged") {
		var o = new GameObject(name) { tag = tag };
		// SetParent keeps the world position, and the position is set after it, so x, y and z are
		// world coordinates even under a parent.
		o.transform.SetParent(parent?.transform);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Hidden(string name) {
		var o = Obj(name);
		// The object is inactive before its first frame, so its scripts get no Start until
		// something activates it. Program's lookups still find it, though after any active object
		// of the same name.
		o.SetActive(false);
		return o;
	}

	/// <summary>
	/// Each such component sits on a fresh object of the given name and takes that name too, so the
	/// show command lists it under that name.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent: parent).AddComponent<T>();

	/// <summary>
	/// The source only holds a named clip and is not playing until a script calls Play.
	/// </summary>
	static void Music(GameObject o, string clip) => o.AddComponent<AudioSource>().clip = new AudioClip { name = clip };

	/// <summary>Assigns numbered fields such as SecDestination1..5, from the first number on.</summary>
	static void Fields(object script, string prefix, int first, params object[] values) {
		// Fields are looked up by public name, so each prefix plus number must exist on the
		// script's type, or the call throws. For example, Fields(p, "WateringPosition", 2, a, b,
		// c) sets WateringPosition2 to a, WateringPosition3 to b and WateringPosition4 to c.
		for (int i = 0; i < values.Length; i++)
			script.GetType().GetField(prefix + (first + i)).SetValue(script, values[i]);
	}

	static void MainMenu() {
		// mainmenu and guimenu each get their own canvases and buttons; the two scripts share
		// none.
		var menu = Obj("mainmenu").AddComponent<mainmenu>();
		menu.exitwind = Add<Canvas>("ExitWindow");
		menu.ratewind = Add<Canvas>("RateWindow");
		menu.playbtn = Add<Button>("PlayButton");
		menu.morebtn = Add<Button>("MoreButton");
		menu.ratebtn = Add<Button>("RateButton");
		menu.exitbtn = Add<Button>("ExitButton");

		var o = Obj("guimenu");
		var gui = o.AddComponent<guimenu>();
		Music(o, "menu music");
		gui.sound_touch = new AudioClip { name = "touch" };
		gui.Mainmenu = Add<Canvas>("MenuCanvas");
		gui.quitMenu = Obj("QuitMenu");
		gui.rateUs = Obj("RateUs");
		gui.setting = Add<Canvas>("Settings");
		gui.play = Add<Button>("GuiPlay");
		gui.more = Add<Button>("GuiMore");
		gui.rate = Add<Button>("GuiRate");
		gui.twiter = Add<Button>("GuiTwitter");
		gui.exit = Add<Button>("GuiExit");
		gui.volumeBtn = Add<Button>("Volume");
		// The Volume button's Image starts with a sprite named on, which the show command prints
		// beside it.
		gui.volumeBtn.gameObject.AddComponent<Image>().sprite = new Sprite { name = "on" };
	}

	static void InAppPurchase() {
		var o = Obj("inappurchase");
		var shop = o.AddComponent<inappurchase>();
		Music(o, "showroom music");
		shop.sound_touch = new AudioClip { name = "touch" };
		shop.bikes = Enumerable.Range(0, 5).Select(i => Obj("Vehicle" + i)).ToArray();
		shop.prices = Obj("Prices");
		// CarPrice hangs under Prices, so deactivating Prices hides the price text with it.
		shop.carprice = Add<Text>("CarPrice", shop.prices);
		shop.ScoreText = Add<Text>("Coins");
		shop.maincanvas = Add<Canvas>("MainCanvas");
		shop.buycar = Add<Canvas>("BuyCarCanvas");
		shop.notEnoughscr = Add<Canvas>("NotEnoughCanvas");
		// Buy and Play are children of MainCanvas's object. Deactivating that object hides them,
		// but disabling only its Canvas component leaves them active.
		shop.buy = Add<Button>("Buy", shop.maincanvas.gameObject);
		shop.play = Add<Button>("Play", shop.maincanvas.gameObject);
	}

	/// <summary>
	/// Level i lies around x = 100 i: its start 60 units short of its destination, its set point 15
	/// units above it; the survivor of a ladder level waits 13 units beside the ladder's base.
	/// </summary>
	static void Gameplay() {
		var game = Obj("gameplay").AddComponent<gameplay>();
		// Five helicopters start at the origin, tagged Player. Index i of each array below belongs
		// to Heli i.
		var heli = Enumerable.Range(0, 5).Select(i => Obj("Heli " + i, tag: "Player")).ToArray();
		var parking = heli.Select(h => h.AddComponent<Parking>()).ToArray();
		var cages = heli.Select(h => {
			var m = h.AddComponent<move>();
			(m.turn, m.tur, m.maxtur, m.mintur, m.acceleration, m.acceleration2, m.maxspeed) = (60, 5, 10, 2, 10, 5, 20);
			h.AddComponent<AudioSource>();
			h.AddComponent<Rigidbody>();
			var cage = h.AddComponent<Cage>();
			// PlayerDead reaches the failure panel through the Parking added above on the same
			// helicopter, so the two must stay together.
			h.AddComponent<PlayerDead>();
			return cage;
		}).ToArray();
		// Water and LadderPoint objects are children of their helicopter, 1 and 2 units below it,
		// so they follow it as it moves.
		var water = heli.Select((h, i) => Obj("Water" + i, 0, -1, 0, h)).ToArray();
		var ladderPoints = heli.Select((h, i) => Obj("LadderPoint" + i, 0, -2, 0, h).transform).ToArray();
		var animHeli = heli.Select((h, i) => Hidden("AnimHeli" + i)).ToArray();

		var onScreen = Obj("OnScreen");
		var time = Add<Text>("Time", onScreen);
		var coins = Add<Text>("Coins", onScreen);
		// HeliControls sits under OnScreen, so hiding OnScreen hides the controls too.
		var controls = Obj("HeliControls", parent: onScreen);
		var success = Obj("Success");
		var successCoins = Add<Text>("SuccessCoins", success);
		var failure = Obj("Failure");
		var failureCoins = Add<Text>("FailureCoins", failure);
		var pause = Obj("Pause");
		var mainCamera = Obj("MainCamera", 0, 20, -30);
		mainCamera.AddComponent<VehicleCamera>();
		var animCamera = Hidden("AnimCamera");
		var passengerCamera = Hidden("PassengerCamera");
		var secCamera = Obj("SecCamera", 0, 25, 20);

		// LevelRoot i lies at x = 100 i. Destinations, fires, food packs and containers are its
		// children and hide with it; starts, set points, ladder bases and character positions are
		// not.
		var levels = Enumerable.Range(0, 20).Select(i => Obj("LevelRoot" + i, i * 100)).ToArray();
		// Tag(5) is DestinationHelp, Tag(9) is Container and Tag(12) is Cylinder.
		string Tag(int i) => i >= 4 && i <= 6 ? "DestinationHelp" : i >= 7 && i <= 11 ? "Container" : "Cylinder";
		var destinations = levels.Select((l, i) => Obj("Destination" + i, i * 100, 0, 60, l, Tag(i))).ToArray();
		var fires = levels.Select((l, i) => Obj("Fire" + i, i * 100 + 5, 0, 60, l)).ToArray();
		var starts = levels.Select((l, i) => Obj("Start" + i, i * 100, 10, 0)).ToArray();
		// Set points are numbered from 1: level i's is named for i + 1, so level 4 has
		// AidDistributionPos5 and level 12 has WateringPosition13.
		var holds = levels.Select((l, i) => Obj((i >= 4 && i <= 6 ? "AidDistributionPos" : "WateringPosition") + (i + 1), i * 100, 15, 60)).ToArray();
		// There are three groups of three packs, for levels 4, 5 and 6, spaced 1 unit apart in x
		// and 5 units up. packs[0] holds FoodPack4.0 to FoodPack4.2.
		var packs = Enumerable.Range(4, 3).Select(i => Enumerable.Range(0, 3).Select(k => Obj($"FoodPack{i}.{k}", i * 100 + k, 5, 60, levels[i])).ToArray()).ToArray();
		var containers = Enumerable.Range(7, 5).Select(i => Obj("Container" + i, i * 100, 0, 62, levels[i])).ToArray();
		// SecDestination n lies at x = 100 (6 + n), so SecDestination1 to 5 line up with levels 7
		// to 11. All of them are children of LevelRoot0 and are active only while it is.
		var secDestinations = Enumerable.Range(1, 5).Select(n => Obj("SecDestination" + n, (6 + n) * 100, 0, 200, levels[0], "SecDestination")).ToArray();
		// LadderBase and CharPos are numbered i + 1 for levels 12 to 19, like the set points.
		var ladderBases = Enumerable.Range(12, 8).Select(i => Obj("LadderBase" + (i + 1), i * 100, 0, 60)).ToArray();
		var charPositions = Enumerable.Range(12, 8).Select(i => Obj("CharPos" + (i + 1), i * 100 + 13, 0, 60).transform).ToArray();
		var ladder = Obj("Ladder");
		// The same LadderTop object goes to CharHandler and to every Parking.
		var ladderTop = Obj("LadderTop", parent: ladder, tag: "LadderTopPointer");
		var rope = Obj("Rope");
		var helipad = Obj("Helipad", -50, 0, 0, tag: "Parking");
		var landing = Obj("LandingPoint", -50, 1, 0);

		var sheeda = Obj("sheeda");
		sheeda.AddComponent<Animator>();
		sheeda.AddComponent<CharHandler>().LadderTopPointer = ladderTop;

		game.pnl_onScreen = onScreen;
		game.Heli = heli;
		game.levels = levels;
		game.sPositions = starts;
		game.sheeda = sheeda;
		// This sets charPosL13 to charPosL20 from CharPos13 to CharPos20.
		Fields(game, "charPosL", 13, charPositions);

		// All five Parking scripts get the same objects and the same arrays, so a change one of
		// them makes inside an array is seen by the rest.
		foreach (var p in parking) {
			p.SecCamera = secCamera;
			p.sheeda = sheeda;
			p.ladder = ladder;
			p.ladderTopPointer = ladderTop;
			Fields(p, "ladderBasePointer", 13, ladderBases);
			p.PosLadderHeli = ladderPoints;
			(p.Pnl_Success, p.Pnl_Failure, p.Pnl_Pause, p.Pnl_OnScreen) = (success, failure, pause, onScreen);
			(p.totalscoreText, p.failureTotalScoreText, p._time, p._scor) = (successCoins, failureCoins, time, coins);
			p.posTempLevel1 = landing;
			p.MainCamera = mainCamera;
			p.AnimCamera = animCamera;
			p.AnimHeli = animHeli;
			p.Destinations = destinations;
			Fields(p, "SecDestination", 1, secDestinations);
			p.Water = water;
			p.Fire = fires;
			// holds[1..4] covers levels 1 to 3, giving WateringPosition2 to 4. The next lines give
			// AidDistributionPos5 to 7 from levels 4 to 6 and WateringPosition13 to 20 from levels
			// 12 to 19, so each field's number matches its object's name.
			Fields(p, "WateringPosition", 2, holds[1..4]);
			Fields(p, "AidDistributionPos", 5, holds[4..7]);
			Fields(p, "WateringPosition", 13, holds[12..]);
			(p.FoodPacks, p.FoodPacks1, p.FoodPacks2) = (packs[0], packs[1], packs[2]);
			p.Heli = heli;
			p.Container = containers;
			p.Rope = rope;
		}
		var dropPatient = Obj("DropPatient", -80, 0, 30);
		// Every Cage shares the main camera, the passenger camera and a drop point at (-80, 0,
		// 30), the same place as PassengerDropTarget.
		foreach (var cage in cages) (cage.camera1, cage.camera2, cage.droppatient) = (mainCamera, passengerCamera, dropPatient);

		var passenger = Obj("Passenger", -30, 0, 30);
		passenger.AddComponent<Animator>();
		var walk = passenger.AddComponent<passengermvmnt>();
		walk.speed = 5;
		walk.target = Obj("PassengerTarget", -30, 0, 40).transform;
		walk.target1 = Obj("PassengerDropTarget", -80, 0, 30).transform;
		walk.helicoptercontrol = controls;
		// Each zone is tagged with its word and sits at the origin without a collider. The touch
		// command adds a Collider to each object that lacks one when they meet.
		foreach (var zone in new[] { "pick", "pickpatient", "drop", "end", "droptarget" })
			Obj(zone + "Zone", tag: zone);

		var pointer = Obj("Pointer", 0, 30, -50).AddComponent<LookAt>();
		// The pointer's targets run parallel to Destinations, index i for level i.
		pointer.target = destinations.Select(d => d.transform).ToArray();
		// SecPosition7 to SecPosition11 take SecDestination1 to 5, numbered for the levels they
		// line up with.
		Fields(pointer, "SecPosition", 7, secDestinations.Select(d => d.transform).ToArray());

		var sounds = Obj("SoundEffects");
		sounds.AddComponent<soundEffects>();
		sounds.AddComponent<AudioSource>();
		// Ground has no script, so a hit between it and a helicopter runs only the helicopter's
		// OnCollisionEnter handlers.
		Obj("Ground");
	}
}
