/*
 * Builds each scene of the build list in code whenever the engine loads it. Register gives the
 * engine one loader per scene name; each loader empties made, resets slot, prints the scene's name
 * and runs its builder. Builders make objects with Obj and Button, which record each one by name
 * in made, then add scripts with Script, whose unset GameObject fields take the object of that
 * name from made, a prefab object from the prefabs table, or a new object. A field looks made up
 * when its script is added, so an object must be made and named before the script that should
 * receive it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The engine's part: the scenes of the build list, made in code with the game's scripts where
/// they belong. Every unset GameObject field of a script gets an object named after the field (one
/// object a name in a scene), sprite and clip fields blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The index here is the build index: Engine.LoadScene(7) in Program loads splash, and each
	/// index picks the builder at the same place in Register's builders array.
	/// </summary>
	public static readonly string[] names = { "menu", "game play scene 1", "game play scene 2", "game play scene 3", "game play scene 4", "win", "lose", "splash" };
	/// <summary>Where each scene load is told; standard output by default.</summary>
	public static Action<string> print = Console.WriteLine;
	/// <summary>The objects instantiated from, kept out of the scene: the field's name and the prefab's name.</summary>
	static readonly Dictionary<string, string> prefabs = new Dictionary<string, string>
	{
		{ "ball", "ball" }, { "bubble_point_anim", "Bubble_point" }, { "horizonpower", "horizon" }, { "verticalpower", "vertical" },
		{ "blast", "blast" }, { "blastanimation", "blastanimation" }, { "star_anim", "star_anim" }, { "after_star_anim", "after_star_anim" },
		{ "level_win_anim", "level_win_anim" }, { "level_win_final_anim", "level_win_final_anim" }, { "special_ball_collect_anim", "special_ball_collect_anim" },
		{ "special_ball_collect_afteranim", "special_ball_collect_afteranim" }, { "power_up_anim", "power_up_anim" }, { "ArrowLine", "ArrowLine" },
		{ "ArrowDir", "ArrowDir" }, { "coin_anim", "coin_anim" }, { "coin_spark_anim", "coin_spark_anim" }
	};
	/// <summary>
	/// Names matching this get a TextMesh in Obj, so Show prints their text; coin_store_coin_cmount
	/// matches by its cmount ending, while coin matches only as the whole name.
	/// </summary>
	static readonly Regex texts = new Regex("(value|Value|vale|_count|cmount|amount|collected)$|^coin$");
	/// <summary>
	/// Name to object for the scene being built; later writes replace earlier ones, and each scene
	/// load starts it empty.
	/// </summary>
	static Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
	/// <summary>
	/// Counts the Obj calls of the current scene load and sets each object's position.
	/// </summary>
	static int slot;

	/// <summary>Gives the engine the build list and its script execution order: buttons, then the BubbleManager, then the rest.</summary>
	public static void Register()
	{
		// Clearing first lets Register run again without doubling the scene list or the execution
		// order.
		Engine.scenes.Clear();
		// Matched to names by index, so the four game scenes share the Game builder.
		Action[] builders = { Menu, Game, Game, Game, Game, Win, Lose, Splash };
		for (int i = 0; i < names.Length; i++)
		{
			// Copies taken inside the loop body, since a lambda capturing i itself would see its
			// final value of 8 and index past both arrays.
			Action build = builders[i];
			string name = names[i];
			// Resetting made and slot first keeps a field from taking an object of the previous
			// scene and restarts positions at (500, 500).
			Engine.scenes.Add(new KeyValuePair<string, Action>(name, () => { made.Clear(); slot = 0; print("scene: " + name); build(); }));
		}
		Engine.executionOrder.Clear();
		Engine.executionOrder.Add(typeof(tk2dButton));
		Engine.executionOrder.Add(typeof(BubbleManager));
	}

	/// <summary>An object of the scene at its own place outside the play area (x -287..417, y -328..460), under parent.</summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject obj = new GameObject(name);
		// Twenty objects a row, 20 units apart: slot 0 sits at (500, 500), slot 19 at (880, 500),
		// slot 21 at (520, 520).
		obj.transform.position = new Vector3(500f + (slot % 20) * 20f, 500f + (slot / 20) * 20f, 0f);
		slot++;
		if (parent != null) obj.transform.parent = parent.transform;
		obj.SetActive(active);
		obj.AddComponent<SpriteRenderer>();
		obj.AddComponent<tk2dSprite>();
		obj.AddComponent<Animation>();
		if (texts.IsMatch(name)) obj.AddComponent<TextMesh>();
		// A later object of the same name replaces this entry, so Placeholder hands out the most
		// recent one.
		made[name] = obj;
		return obj;
	}

	/// <summary>A button that raises the flag, named after it unless a name is given; pauseme sees it with its 2D collider.</summary>
	public static GameObject Button(string flag, GameObject parent, string name = null, bool value = true, int price = 0)
	{
		GameObject obj = Obj(name ?? flag, parent);
		tk2dButton button = obj.AddComponent<tk2dButton>();
		button.flag = flag;
		button.value = value;
		button.price = price;
		Colliders(obj);
		return obj;
	}

	static GameObject Colliders(GameObject obj)
	{
		// Both collider kinds, 10 by 10, so 2D and 3D hit tests reach the object; Show lists any
		// active object with either kind as a button.
		obj.AddComponent<BoxCollider>().size = new Vector3(10f, 10f, 1f);
		obj.AddComponent<BoxCollider2D>().size = new Vector2(10f, 10f);
		return obj;
	}

	static GameObject Placeholder(string field, GameObject parent)
	{
		GameObject obj;
		// A name already in made wins, whether an object built earlier or a prefab made for
		// another script's field of that name.
		if (made.TryGetValue(field, out obj)) return obj;
		string prefab;
		// A field with no prefab entry becomes a new object under the script's host, made through
		// Obj so it also enters made.
		if (!prefabs.TryGetValue(field, out prefab)) return Obj(field, parent);
		// Prefab objects skip Obj: no slot position, no tk2dSprite, Animation or TextMesh, and
		// they carry the prefab's name rather than the field's.
		obj = new GameObject(prefab);
		obj.AddComponent<SpriteRenderer>();
		// With radius 31 the scale is 62/108, about 0.574 on x and y.
		if (prefab == "ball")
		{
			obj.AddComponent<Bubble>();
			obj.AddComponent<Rigidbody>();
			// The shooter's box collider of 108 is then one bubble wide.
			obj.transform.localScale = new Vector3(2f * G.radius / 108f, 2f * G.radius / 108f, 1f);
		}
		if (prefab == "Bubble_point")
		{
			obj.AddComponent<Rigidbody>();
			obj.AddComponent<BoxCollider>().size = new Vector3(20f, 20f, 1f);
		}
		Engine.Prefab(obj);
		made[field] = obj;
		return obj;
	}

	/// <summary>Adds the script and gives its unset fields objects and placeholders.</summary>
	public static T Script<T>(GameObject host) where T : MonoBehaviour, new()
	{
		T script = host.AddComponent<T>();
		// Only public instance fields are filled; private and static ones are left as they are.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Value-type fields box to a non-null value and are skipped here too, so only unset
			// reference fields reach the checks below.
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Placeholder(f.Name, host));
			if (f.FieldType == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			// Three unnamed sprites, and seven floats falling from 0 to -78 in steps of 13; other
			// list and array types stay null.
			if (f.FieldType == typeof(Sprite[])) f.SetValue(script, new[] { new Sprite(), new Sprite(), new Sprite() });
			if (f.FieldType == typeof(float[])) f.SetValue(script, new[] { 0f, -13f, -26f, -39f, -52f, -65f, -78f });
		}
		return script;
	}

	static void Splash()
	{
		GameObject loading = Obj("Loading");
		loading.AddComponent<AudioSource>();
		Script<Loading>(loading).tittle.AddComponent<Rigidbody>();
	}

	static void Menu()
	{
		GameObject menu = Obj("menu");
		// Play1 gets colliders but no tk2dButton, and is recorded as play for any later play
		// field.
		GameObject play = Colliders(Obj("Play1", menu));
		made["play"] = play;
		made["setting"] = Button("setting_button_clicked", menu, "setting button");
		made["help"] = Button("instruct_button_clicked", menu, "help button");
		foreach (string screen in new[] { "setting_screen", "Store_screen", "Mode_screen", "Coin_store_screen", "Achivement_Screen", "Instruction_Screen", "Credit_screen", "LevelSelected_screen" })
		{
			// The eight screens start inactive and are found again through made by these exact
			// names.
			Obj(screen, menu, false);
		}
		foreach (string flag in new[] { "store_button_clicked", "Credit_button_clicked", "achivement_button_clicked", "animation_up", "animation_down" })
		{
			Button(flag, menu);
		}
		// Added after the objects above, so its unset fields can take them by name.
		Script<jellybelly>(menu);
		Button("is_sound_mute_active", made["setting_screen"]);
		Button("setting_back", made["setting_screen"]);
		Button("Credit_back_clicked", made["Credit_screen"]);
		Button("achivement_back_clicked", made["Achivement_Screen"]);
		Strip<SnapToCenter>(made["Achivement_Screen"]);

		GameObject store = made["Store_screen"];
		Store(store);
		Button("store_back", store);
		Button("more_button_clicked", store);
		Strip<SnapToCenter1>(store);
		GameObject coins = made["Coin_store_screen"];
		// Added without Script, so only store_coin_cmount is set here; its cmount ending gives
		// that object a TextMesh.
		coins.AddComponent<StoreManagr>().store_coin_cmount = Obj("coin_store_coin_cmount", coins);
		Button("more_back_button_clicked", coins);
		Button("coin_menu_button_clicked", coins);
		Strip<SnapToCenter2>(coins);

		GameObject modes = made["Mode_screen"];
		Button("mode1_button_clicked", modes);
		// Modes 2 to 4 get buttons recorded as modeN_button and switched off before ModeManager is
		// added.
		for (int mode = 2; mode <= 4; mode++)
		{
			made["mode" + mode + "_button"] = Button("mode" + mode + "_button_clicked", modes);
			made["mode" + mode + "_button"].SetActive(false);
		}
		Script<ModeManager>(modes);
		Button("mode_back_clicked", modes);

		GameObject levels = made["LevelSelected_screen"];
		// Script fills no list fields, so levelsGameObject and BgList must already exist for the
		// Adds below.
		LevelSelection selection = Script<LevelSelection>(levels);
		for (int i = 1; i <= 5; i++)
		{
			GameObject level = Button("levelSelected", levels, "level " + i);
			Obj("level " + i + " number", level);
			selection.levelsGameObject.Add(level);
			selection.BgList.Add(new Sprite { name = "mode " + i });
		}
		Button("levelselection_back_clicked", levels);

		GameObject instructions = made["Instruction_Screen"];
		made["next_button"] = Button("instruct_nextbutton_clicked", instructions, "next_button");
		made["prev_button"] = Button("instruct_prevbutton_clicked", instructions, "prev_button");
		made["instruction_back_button"] = Button("instruct_button_clicked", instructions, "instruction_back_button", false);
		Script<Content_position>(Obj("instruct_content", instructions)).dampingValue = 60f;
		Common(menu);
	}

	/// <summary>A store screen: its buy buttons with their prices.</summary>
	static void Store(GameObject store)
	{
		// Paired by index: bomb 100, zapper 150, horizon and vertical 120, stopper and reverse
		// 200; each button is named item_buy.
		string[] items = { "bomb", "zapper", "horizon", "vertical", "stopper", "reverse" };
		int[] prices = { 100, 150, 120, 120, 200, 200 };
		for (int i = 0; i < items.Length; i++)
		{
			Button(items[i] + "_buy", store, null, true, prices[i]);
		}
		Script<StoreManager>(store);
	}

	/// <summary>A paged strip with its own arrow buttons.</summary>
	static void Strip<T>(GameObject screen) where T : MonoBehaviour, new()
	{
		string strip = typeof(T).Name;
		// Re-recorded on every call, so each strip's script takes its own pair of arrows.
		made["right_button"] = Button("right_button_clicked", screen, strip + " right");
		made["left_button"] = Button("left_button_clicked", screen, strip + " left");
		// T needs a public field named dampingValue; GetField returns null otherwise and the call
		// throws.
		typeof(T).GetField("dampingValue").SetValue(Script<T>(Obj(strip, screen)), 60f);
	}

	/// <summary>What the menu and the game screens both hold: the power-up strip and the panel animation.</summary>
	static void Common(GameObject host)
	{
		made["right_arrow"] = Button("right_arrow_clicked", host);
		made["left_arrow"] = Button("left_arrow_clicked", host);
		Obj("powerups", host).transform.position = new Vector3(-7.76f, 700f, 0f);
		Script<Scroll>(host);
		Script<Play_animation>(host);
	}

	static void Game()
	{
		GameObject hud = Obj("hud");
		GameObject pauseButton = Button("pause_button_clicked", hud, "pause");
		// Show leaves Background out of its button list by name despite its 704 by 788 collider.
		GameObject background = Obj("Background", hud);
		background.transform.position = new Vector3(65f, 66f, 10f);
		background.AddComponent<BoxCollider2D>().size = new Vector2(704f, 788f);
		foreach (string power in new[] { "bomb", "zapper", "timer", "horizon", "vertical", "reverse", "powerup", "container", "panel collider" })
		{
			Obj(power, hud).AddComponent<BoxCollider2D>().size = new Vector2(10f, 10f);
		}
		GameObject cannon = Obj("cannon", hud);
		cannon.transform.position = new Vector3(69f, -330f, 0f);
		GameObject destination = Obj("destination", hud);
		destination.transform.position = new Vector3(380f, 480f, 0f);
		// Scaled by 40, the default box collider covers 40 by 40 units around (380, 480).
		destination.transform.localScale = new Vector3(40f, 40f, 1f);
		destination.AddComponent<BoxCollider>();
		Script<CoinAnimation>(destination);
		Obj("specialball2", hud, false);

		GameObject pauseScreen = Obj("pause_screen", hud);
		Button("resume_button_clicked", pauseScreen);
		Button("pauseMenu_button_clicked", pauseScreen);
		Button("pauseStore_button_clicked", pauseScreen);
		GameObject storeScreen = Obj("store_screen", hud);
		Store(storeScreen);
		Button("game_more_button_clicked", storeScreen);
		Button("game_back_button_clicked", storeScreen);
		GameObject coinScreen = Obj("coin_screen", hud);
		Button("game_coin_back_button_clicked", coinScreen);
		Button("game_coin_menu_button_clicked", coinScreen);

		// Made without Obj, so it has no slot, no sprite components and no made entry until
		// recorded below; Show finds it by this exact name.
		GameObject controller = new GameObject("Controller");
		controller.AddComponent<BubbleGrid>();
		Script<BubbleManager>(controller);
		GameObject popUp = Obj("PopUp_Screen", hud);
		Button("Ok_button_clicked", popUp);
		Script<PopUpManager>(Obj("popup", hud));
		Script<pauseme>(Obj("pauseme", hud));
		// Only scripts added after this take Controller for a controller field.
		made["controller"] = controller;
		Script<pause>(Obj("pause script", hud));
		Script<GamePageStoreCoinScreen>(Obj("screens", hud));
		Script<LevelManager>(Obj("levels", hud));
		// negetive_character must already be in made from a field of a script above; the lookup
		// throws otherwise.
		made["negetive_character"].AddComponent<tk2dSpriteAnimator>();
		Common(hud);
	}

	static void Win()
	{
		GameObject screen = Obj("win");
		made["next"] = Button("next_button_clicked", screen);
		Script<win>(screen);
		Script<spin>(screen);
	}

	static void Lose()
	{
		GameObject screen = Obj("lose");
		made["replay"] = Button("replay_button_clicked", screen);
		Script<loose>(screen);
	}
}
