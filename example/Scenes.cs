// The game's scenes and prefabs, built in code as the engine would load them from the Unity project.
// Missing art is a blank placeholder: sprites, clips and materials are named empty objects.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	/// <summary>
	/// The position is set after parenting, so x and y are local to the parent; z is always 0.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static Text Label(string name, string text) { var label = Add<Text>(Obj(name)); label.text = text; return label; }

	/// <summary>
	/// Must run before the first scene load, since it installs Load as the scene loader.
	/// Resources.Register takes each prefab and its children out of the scene, so prefabs get no
	/// Start or Update; only their Instantiate copies run.
	/// </summary>
	public static void Setup()
	{
		// Names layer 13, so LayerMask.NameToLayer("ground") gives 13, the layer Level puts on
		// Ground.
		LayerMask.layers[13] = "ground";
		Application.sceneLoader = Load;
		Resources.Register(Shot("Bom", "Dan"));
		var lux = Shot("lux", "lux");
		Add<LuuDanPlayer>(lux);
		Resources.Register(lux);
		foreach (var name in new[] { "DanLuc", "Boom", "Boom2", "B52", "Boommm", "DanCau" })
		{
			// Enemy bullets are tagged DanDich and start with their animator off.
			var bullet = Shot(name, "DanDich");
			Add<Animator>(bullet).enabled = false;
			Add<DesDan>(bullet);
			Resources.Register(bullet);
		}
		foreach (var name in new[] { "DanToa", "1943" })
		{
			var bullet = Shot(name, "DanDich");
			Add<Animator>(bullet).enabled = false;
			Add<DanToa>(bullet);
			Resources.Register(bullet);
		}
		foreach (var name in new[] { "No", "No2" })
		{
			var blast = Obj(name);
			Add<Animator>(blast);
			Add<BaoCatNo>(blast);
			Resources.Register(blast);
		}
		var fish = Obj("Fish");
		Add<PolygonCollider2D>(fish);
		Add<Animator>(fish);
		Add<Fish>(fish);
		Resources.Register(fish);
		var plane = Obj("MayBay", 0, 0, null, "tank");
		Add<SpriteRenderer>(plane);
		Add<Animator>(plane);
		Add<BoxCollider2D>(plane);
		Add<MayBayB52>(plane).helth = 10;
		Resources.Register(plane);
		// Two soldier prefabs with no parent and the feet ray origin at child 1, kept for
		// Instantiate.
		Resources.Register(Soldier<ChayChem>("ChayChem", 0, 1, null));
		Resources.Register(Soldier<ChayChem>("ChayChem2", 0, 1, null));
	}

	static GameObject Shot(string name, string tag)
	{
		var shot = Obj(name, 0, 0, null, tag);
		Add<Rigidbody2D>(shot);
		Add<CircleCollider2D>(shot).radius = 0.1f;
		return shot;
	}

	// A soldier tagged enemy; its ray checks start at its children: the feet one below it, the others in front.
	static GameObject Soldier<T>(string name, float x, int feet, GameObject parent) where T : MonoBehaviour, new()
	{
		var soldier = Obj(name, x, 0, parent, "enemy");
		Add<SpriteRenderer>(soldier);
		Add<Animator>(soldier);
		Add<Rigidbody2D>(soldier);
		Add<BoxCollider2D>(soldier).size = new Vector2(0.5f, 1);
		for (int i = 0; i < 4; i++) Obj(name + "/" + i, i == feet ? 0 : -0.5f, i == feet ? -0.6f : 0, soldier);
		Add<T>(soldier);
		return soldier;
	}

	/// <summary>
	/// Tagged MainCamera so that Camera.main finds it, and placed at z -10, the depth CameraFollow
	/// also keeps.
	/// </summary>
	static GameObject MainCamera()
	{
		var camera = Obj("Camera", 0, 0, null, "MainCamera");
		camera.transform.position = new Vector3(0, 0, -10);
		Add<Camera>(camera);
		return camera;
	}

	/// <summary>
	/// Runs after Engine.Clear has removed the old scene. Scene1 and Play2 build the same level,
	/// and an unknown name is only logged.
	/// </summary>
	static void Load(string scene)
	{
		switch (scene)
		{
		case "StartGame": StartGame(); break;
		case "Scene1":
		case "Play2": Level(0); break;
		case "Scene2": Level(1); break;
		case "Play1": Level(2); break;
		default: Debug.Log("no scene named " + scene); break;
		}
	}

	/// <summary>
	/// The title scene: each script gets its object references here, and all of them start together
	/// on the next frame.
	/// </summary>
	static void StartGame()
	{
		MainCamera();
		var play = Obj("Play", 0, -4);
		var rate = Obj("Rate", -3, -4);
		var sound = Obj("Sound", 3, -4);
		foreach (var button in new[] { play, rate, sound })
		{
			Add<SpriteRenderer>(button);
			button.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		}
		Add<btnRate>(rate).hoho = rate;
		Add<AudioSource>(sound);
		var toggle = Add<btnSound>(sound);
		toggle.SoundOn = new Sprite { name = "SoundOn" };
		toggle.SoundOff = new Sprite { name = "SoundOff" };
		toggle.press = Clip("press");
		var start = Add<btnplay>(play);
		start.rate = rate;
		start.sound = sound;
		start.press = Clip("press");
		Add<btnRate2>(Obj("Rate2", -5, 3)).press = Clip("press");
		Add<rate1>(Obj("Rate1", 5, 3));
		var share = Obj("Share", 6, -4);
		Add<Face>(share).hoho = share;
		var ready = Obj("Ready", -6, -2.1f);
		Add<Animator>(ready);
		Add<ReadyPlayer>(ready);
		// Ready gets four sprite children, each one unit above it.
		for (int i = 0; i < 4; i++) Add<SpriteRenderer>(Obj("Ready" + i, 0, 1, ready));
		var runner = Obj("Runner", 8, -2);
		for (int i = 0; i < 2; i++) Add<Animator>(Obj("Runner" + i, 0, 0, runner));
		Add<mainPlayer>(runner);
	}

	// A level: 0 the hero Player (Scene1, Play2), 1 TestJoyStick (Scene2), 2 controll (Play1).
	static void Level(int kind)
	{
		// Every object is built before any script starts, because Start only runs on the next
		// Frame. Scripts can therefore find one another by tag whatever the build order.
		var camera = MainCamera();
		Add<AudioSource>(camera);
		var follow = Add<CameraFollow>(camera);
		var sounds = Add<HandleSound>(Obj("HandleSound"));
		// By reflection, every public AudioClip field of HandleSound gets a clip named after the
		// field, so no field has to be listed here.
		foreach (var field in typeof(HandleSound).GetFields().Where(f => f.FieldType == typeof(AudioClip))) field.SetValue(sounds, Clip(field.Name));
		// Centred at x 75 and 160 wide, the ground spans x -5 to 155, with its top at y -0.5.
		var ground = Obj("Ground", 75, -1, null, "ground");
		ground.layer = 13;
		Add<BoxCollider2D>(ground).size = new Vector2(160, 1);

		var hero = Obj("Player", 0, 0, null, "Player");
		Add<BoxCollider2D>(hero).size = new Vector2(0.4f, 0.7f);
		Add<Rigidbody2D>(hero);
		// Only the controll hero (kind 2) keeps its own animator and sprite on. The others use the
		// Head and Feet children, which carry their own.
		Add<Animator>(hero).enabled = kind == 2;
		Add<SpriteRenderer>(hero).enabled = kind == 2;
		if (kind < 2)
		{
			var head = Obj("Head", 0, 0.3f, hero);
			Add<Animator>(head);
			Add<SpriteRenderer>(head);
			Add<HeadPlayer>(head);
			Add<BoxCollider2D>(Obj("Dao", -0.5f, 0, head, "DaoPlayer"));
			var feet = Obj("Feet", 0, -0.2f, hero);
			Add<Animator>(feet);
			Add<SpriteRenderer>(feet);
			Obj("GroundCheck", 0, -0.6f, hero);
		}

		var health = Obj("Health", -6, 4);
		// The health Image is also the Button's image, and Hero hands that Button to the script as
		// hppl.
		var bar = Add<Image>(health);
		Add<Button>(health).image = bar;
		var panel = Obj("Panel", 0, -4);
		var icon = Obj("Icon", -7, 4);
		var over = Obj("GameOver", 0, 0);
		var home = Obj("Home", 0, 5, over);
		Add<btnHome>(home).hoho = home;
		var replay = Obj("Replay", 0, 5, over);
		Add<btnReplay>(replay).to = replay;
		var rate = Obj("Rate", 0, 5, over);
		Add<btnRate>(rate).hoho = rate;
		var respawn = Obj("Respawn", 0, 5, over);
		foreach (var button in new[] { home, replay, rate, respawn }) Add<SpriteRenderer>(button);
		// Deactivating GameOver also makes Home, Replay, Rate and Respawn inactive in the
		// hierarchy, so click reports them as inactive while GameOver stays off.
		over.SetActive(false);
		var pause = Obj("PausePanel");
		var resume = Obj("Resume", 0, 0, pause);
		Add<SpriteRenderer>(resume);
		pause.SetActive(false);

		// The soldiers stand under Enemy, which sits at the origin, every 4 units from x 14 to 50.
		// AISungLuc and Flower follow at 54 and 58.
		var enemy = Obj("Enemy");
		Soldier<BanPhao>("BanPhao", 14, 2, enemy);
		Soldier<BanPhao2>("BanPhao2", 18, 1, enemy);
		Soldier<BanSungDai>("BanSungDai", 22, -1, enemy);
		Soldier<BanSungLuc>("BanSungLuc", 26, 2, enemy);
		Soldier<BaoCao>("BaoCao", 30, 0, enemy);
		Soldier<ChayChem>("ChayChem", 34, 1, enemy);
		Soldier<ChayChem1>("ChayChem1", 38, 1, enemy);
		Soldier<ChiHuy>("ChiHuy", 42, 1, enemy);
		Soldier<NemBom>("NemBom", 46, 2, enemy);
		Soldier<NemBoom1>("NemBoom1", 50, 2, enemy);
		var gunner = Obj("AISungLuc", 54, 2, enemy, "enemy");
		Add<Animator>(gunner);
		Add<AISungLuc>(gunner);
		var flower = Obj("Flower", 58, 0, enemy, "enemy");
		Add<Animator>(flower);
		Add<PolygonCollider2D>(flower);
		var plant = Add<Flower>(flower);
		plant.helth = 10;
		// Resources.Load gives the registered prefab itself, or null and a log line for a name
		// never registered.
		plant.Boommm = (GameObject)Resources.Load("Boommm");
		plant.DanCau = (GameObject)Resources.Load("DanCau");
		plant.DanToa = (GameObject)Resources.Load("DanToa");

		var crate = Obj("HomGo", 8, 0);
		Add<BoxCollider2D>(crate);
		Add<HomGo>(crate);
		var water = Obj("Water", 62, -1, null, "water");
		Add<BoxCollider2D>(water);
		Add<Animator>(water);
		Add<CaNgoiLen>(water);
		var trum = Obj("BoomTrum", 100, 8);
		Add<Animator>(trum).enabled = false;
		Add<BoomTrum>(trum);
		var background = Obj("Background", 0, 0);
		Add<Renderer>(background);
		Add<Movebg>(background);
		// All four camera triggers share the camera's CameraFollow.
		Add<MoveCam>(Trigger("MoveCam", 56)).cmr = follow;
		Add<MoveCam1>(Trigger("MoveCam1", 70)).cmr = follow;
		Add<MoveCam2>(Trigger("MoveCam2", 80)).cmr = follow;
		Add<MoveCam3>(Trigger("MoveCam3", 90)).cmr = follow;
		Add<NextLevel>(Trigger("NextLevel", 140));
		Add<ChangeScene>(Trigger("ChangeScene", 145));
		Add<CrashDevice>(Trigger("CrashDevice", 150));
		Trigger("Spawn", 5).tag = "spawn";
		Add<Home1>(Obj("Home1", -7, 3));
		Add<test>(Obj("test"));

		if (kind == 0)
		{
			// The ui arguments follow the order of the field names in Hero: panel, icon, GameOver,
			// Replay, Home, Rate, Enemy.
			Add<OpenAds>(respawn).player = Hero<Player>(hero, bar, panel, icon, over, replay, home, rate, enemy);
			var player = hero.GetComponent<Player>();
			player.Boom = Label("Boom", "");
			player.btnRespawn = respawn;
			player.Pause = pause;
		}
		else if (kind == 1)
		{
			var joystick = Hero<TestJoyStick>(hero, bar, panel, icon, over, replay, home, rate, enemy);
			joystick.Dan = Label("Dan", "");
			joystick.Mang = Label("Mang", "");
			joystick.Boom = Label("Boom", "");
			joystick.logo = Obj("Logo", 0, 3);
		}
		// The heroes with no pause of their own pause with PauseGame and resume with btnResume.
		if (kind > 0)
		{
			var pauseButton = Obj("PauseButton", 7, 4);
			var onResume = Add<btnResume>(resume);
			var onPause = Add<PauseGame>(pauseButton);
			onResume.Pau = onPause.Pau = pause;
			onResume.btn = onPause.btn = pauseButton;
		}
		if (kind == 2)
		{
			// The controll script goes on the same Player object, with its labels and panels set
			// by hand rather than through Hero.
			var rider = Add<controll>(hero);
			rider.Dan = Label("Dan", "");
			rider.Mang = Label("Mang", "");
			rider.gOver = over;
			rider.pnal = panel;
		}
	}

	static GameObject Trigger(string name, float x)
	{
		var trigger = Obj(name, x, 0);
		Add<BoxCollider2D>(trigger);
		return trigger;
	}

	// Player and TestJoyStick name the same UI in fields of the same names.
	static T Hero<T>(GameObject hero, Image bar, params GameObject[] ui) where T : MonoBehaviour, new()
	{
		var script = Add<T>(hero);
		var names = new[] { "pnal", "icon", "gOver", "btnReplay", "btnHome", "btnRate", "Enemy" };
		for (int i = 0; i < names.Length; i++) typeof(T).GetField(names[i]).SetValue(script, ui[i]);
		typeof(T).GetField("hppl").SetValue(script, bar.GetComponent<Button>());
		return script;
	}
}
