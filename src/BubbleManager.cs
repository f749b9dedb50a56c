/*
 * Runs one bubble-shooter level on top of a BubbleGrid. LoadNextLevel fills the grid from a layout
 * chosen by the static levelcount and loads the shooter and next bubbles into the cannon. Each
 * Update mirrors stored counters to the HUD, lowers the ceiling, turns touches into an aim angle
 * and a preview path, and moves a fired shooter one step. When the shooter parks, ParkBubble
 * places it and runs chain, floating-bubble, special-collection and power-up removals. Then
 * WinOrLose checks the level goals. GetChain and GetUnlinked share the _visited array and clear it
 * before each search, and static fields persist across scene loads and carry flags in from button
 * and pause scripts.
 */
#define DEBUG_LEVEL_ERROR
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
/// <summary>
/// Result of one movement step of the fired bubble: whether it must park now, its position after
/// the step, and its direction, whose x component has flipped sign if it hit a side wall.
/// </summary>
[Serializable]
public class ParkingStateInfo
{
	/// <summary>
	/// True when the step reached the ceiling or came within collision range of a grid bubble, so
	/// the caller hands x and y to ParkBubble instead of moving on.
	/// </summary>
	public bool final;
	public float x;
	public float y;
	public float dx;
	public float dy;
	public ParkingStateInfo(bool final, float x, float y, float dx, float dy)
	{
		this.final = final;
		this.x = x;
		this.y = y;
		this.dx = dx;
		this.dy = dy;
	}
}
/// <summary>
/// Fetches its BubbleGrid from the same GameObject in Start. Static fields belong to the type and
/// keep their values across Application.LoadLevel, so only what LoadNextLevel and Start reset
/// starts fresh each level.
/// </summary>
public class BubbleManager : MonoBehaviour
{
	/// <summary>
	/// One sample along the predicted shot path. When arrows are placed, x, y and zAngle are read;
	/// xAngle and yAngle store the direction components at that step.
	/// </summary>
	[Serializable]
	public class ArrowPoint
	{
		public float x;
		public float y;
		public float xAngle;
		public float yAngle;
		public float zAngle;
	}
	/// <summary>
	/// Chooses how RemoveBubbles sets up each FallEffect: UnlinkRemoval drops a bubble straight
	/// down from rest, and ChainRemoval throws it out at an angle with a random speed.
	/// </summary>
	public enum RemoveType
	{
		ChainRemoval,
		UnlinkRemoval
	}
	/// <summary>
	/// Set when a special bubble falls without being collected. While it is set, touch input is
	/// ignored, until EndTheGame clears it just before loading the lose scene.
	/// </summary>
	private bool isLevelFailed;
	/// <summary>
	/// Arrow objects shown for the aim preview. They are destroyed and rebuilt whenever the aim
	/// direction changes, and cleared on firing or on a touch outside the play area.
	/// </summary>
	private List<GameObject> totalArrows = new List<GameObject>();
	public GameObject ArrowGenerator;
	public GameObject ArrowLine;
	public GameObject ArrowDir;
	/// <summary>
	/// Filled by ArrowEndPoint during one Update and emptied at the end of the drawLine block, so
	/// it only ever holds the current frame's path.
	/// </summary>
	private List<ArrowPoint> arrowPoints = new List<ArrowPoint>();
	/// <summary>
	/// Set by HandleTouchMoved and cleared by StartFire or by a touch outside the play area; while
	/// true, Update recomputes the preview path every frame.
	/// </summary>
	private bool drawLine;
	/// <summary>
	/// Last direction used to build arrows. 1000 can never equal a cosine or sine, so resetting to
	/// it forces a rebuild on the next preview.
	/// </summary>
	private float prev_dx = 1000f;
	private float prev_dy = 1000f;
	/// <summary>
	/// Flips between 1 and -1 at each wall bounce in ArrowEndPoint, so arrow sprites after a
	/// rebound mirror the cannon angle; reset to 1 when the samples are cleared.
	/// </summary>
	private float angleMultiplier = 1f;
	public GameObject ball;
	public GameObject cannon;
	public GameObject pop_up;
	public GameObject black_shade;
	public GameObject score_value;
	/// <summary>
	/// Drives the layout choice, ceiling speed, goals, HUD text and special sprites; it starts at
	/// 4. The stopper sets it to 80 for five seconds, a value no per-level branch matches.
	/// </summary>
	public static int levelcount = 4;
	public GameObject Power_up;
	/// <summary>
	/// Grows by 30 per bubble in each removed chain and is shown in score_value every frame.
	/// </summary>
	public static int score;
	/// <summary>
	/// Holds the real levelcount while the stopper has replaced it with 80; waitforme puts it back.
	/// </summary>
	private int stoppedLevel;
	public bool checklaser;
	public GameObject blast;
	public GameObject horizonpower;
	public GameObject verticalpower;
	public GameObject laseranimation;
	public GameObject blastanimation;
	public GameObject laserrayanimation;
	public Vector3 pos1;
	public Vector3 pos2;
	public GameObject brick;
	public GameObject instantiated_obj;
	public GameObject rocket;
	public GameObject bee_animation;
	public static bool checkbee = true;
	/// <summary>
	/// These four flags arm a power-up for the current shooter. Update converts the shooter only if
	/// the stored stock is above zero, and clears the flag either way.
	/// </summary>
	public static bool checkbomb;
	public static bool checkzapper;
	public static bool checkvertical;
	public static bool checkhorizon;
	/// <summary>
	/// Request to use the stopper. Update consumes it only while check_time is 1 and the stored
	/// stopper stock is above zero; otherwise it stays set.
	/// </summary>
	public static bool timesave_button_click;
	/// <summary>
	/// Raised by StartFire so that the first flight frame adds a single BoxCollider to the shooter
	/// and then lowers it again.
	/// </summary>
	public static bool active_collider;
	public GameObject compressor;
	/// <summary>
	/// Set only to 0 in this class and added to row indices in the lose checks of ParkBubble,
	/// IsFinalParkingIndex and WinOrLose.
	/// </summary>
	private int _compressorLevel;
	/// <summary>
	/// Frames counted since Start. Ceiling movement and the per-level HUD text begin once it passes
	/// 40; LoadNextLevel does not reset it.
	/// </summary>
	private int timer;
	/// <summary>
	/// Frames since the laser effect was last destroyed on level 4; above 550 it re-arms
	/// checklaser.
	/// </summary>
	private int lasertime;
	public bool checkbrick = true;
	public bool checkcolor = true;
	/// <summary>
	/// In level 6 elapstime wraps back below repeattime whenever it exceeds it. These private
	/// fields are not read for anything else in this class.
	/// </summary>
	private float elapstime;
	private float repeattime = 10f;
	/// <summary>
	/// Grid of placed bubbles, fetched in Start. Every removal, search and position recalculation
	/// goes through it.
	/// </summary>
	private BubbleGrid _grid;
	/// <summary>
	/// Bubble sitting in the cannon and, after firing, the bubble in flight until it parks;
	/// LoadShooterBubble replaces it.
	/// </summary>
	public static Bubble _shooter;
	/// <summary>
	/// Keeps the old next bubble so its type can still be read after it is destroyed during a swap.
	/// </summary>
	public static Bubble temp;
	public static Bubble _next;
	/// <summary>
	/// True from StartFire until LoadShooterBubble clears it. While true, Update moves the shooter
	/// each frame and ignores new touches.
	/// </summary>
	public static bool _fired;
	public int timeBeforeNewRoot = 3;
	/// <summary>
	/// Play-area rectangle used for wall bounces, ceiling tests and index-to-position mapping. Its
	/// top falls as the ceiling lowers, and the grid recalculates positions from it.
	/// </summary>
	private LBRect _boundRect;
	/// <summary>
	/// Scales the bubble diameter for flight collisions: 0.82 lets a flying bubble pass somewhat
	/// closer than touching before it parks.
	/// </summary>
	public float collisionEpsilon = 0.82f;
	/// <summary>
	/// 1 means the stopper can be used, 2 means it is running; waitforme sets it back to 1 after
	/// five seconds.
	/// </summary>
	public static int check_time = 1;
	private static int calculate_time = 1;
	/// <summary>
	/// Color chosen when a zapper sprite is picked in getBubbleSprite; Zapperpower removes every
	/// grid bubble of this type.
	/// </summary>
	private Bubble.Type zappertype;
	/// <summary>
	/// Aim angle in degrees measured from the positive x axis, so 90 is straight up.
	/// </summary>
	private float _shootingAngle = 90f;
	/// <summary>
	/// Step length for the preview path in ArrowEndPoint; the real flight steps by G.bubbleSpeed
	/// instead.
	/// </summary>
	private float speed = 5f;
	public AudioClip destroyGroupClip;
	public AudioClip hurryClip;
	public AudioClip launchClip;
	public AudioClip loseClip;
	public AudioClip newRootSoloClip;
	public AudioClip nohClip;
	public AudioClip reboundClip;
	public AudioClip stickClip;
	public AudioClip bombClip;
	public AudioClip horizonClip;
	public AudioClip verticalClip;
	/// <summary>
	/// Number of shots parked in this level. Update maps it to bonus_value, and ParkBubble
	/// increments it.
	/// </summary>
	public int shot_time;
	/// <summary>
	/// Per-scene color sprites: getBubbleSprite copies five of them into _bubble_1 to _bubble_5,
	/// chosen by the loaded scene's name.
	/// </summary>
	public Sprite ball1;
	public Sprite ball2;
	public Sprite ball3;
	public Sprite ball4;
	public Sprite ball5;
	public Sprite ball6;
	public Sprite ball7;
	public Sprite ball8;
	public Sprite ball9;
	public Sprite ball10;
	public Sprite ball11;
	public Sprite ball12;
	public Sprite ball13;
	public Sprite ball14;
	public Sprite ball15;
	public Sprite ball16;
	public Sprite ball17;
	public Sprite ball18;
	public Sprite ball19;
	public Sprite ball20;
	public Sprite ball21;
	/// <summary>
	/// _bubble_1 to _bubble_5 are reassigned per scene in getBubbleSprite; _bubble_6 to _bubble_11
	/// come from the inspector and serve Color6, Color7, Color8, bomb, horizon and vertical.
	/// </summary>
	public Sprite _bubble_1;
	public Sprite _bubble_2;
	public Sprite _bubble_3;
	public Sprite _bubble_4;
	public Sprite _bubble_5;
	public Sprite _bubble_6;
	public Sprite _bubble_7;
	public Sprite _bubble_8;
	public Sprite _bubble_9;
	public Sprite _bubble_10;
	public Sprite _bubble_11;
	/// <summary>
	/// Zapper sprite for each of the eight colors. getBubbleSprite picks one that matches a random
	/// color still in the grid.
	/// </summary>
	public Sprite zapper1;
	public Sprite zapper2;
	public Sprite zapper3;
	public Sprite zapper4;
	public Sprite zapper5;
	public Sprite zapper6;
	public Sprite zapper7;
	public Sprite zapper8;
	public GameObject Bomb_Value;
	public GameObject Zapper_Value;
	public GameObject Horizon_value;
	public GameObject Vertical_value;
	public GameObject Timer_value;
	public GameObject Reverse_vale;
	/// <summary>
	/// Mirrors of the stored power-up stock. Start seeds storage with these initial 3s once, and
	/// Update reloads them from LockUnlockManager every frame.
	/// </summary>
	public static int Bomb_counter = 3;
	public static int Zapper_counter = 3;
	public static int Horizon_counter = 3;
	public static int Vertical_counter = 3;
	public static int Timer_counter = 3;
	public static int Reverse_counter = 3;
	public static int achivement_count;
	/// <summary>
	/// Allows one reverse use per activation of checktop 2; waitandstart sets it back to true after
	/// five seconds.
	/// </summary>
	private bool reverse_click = true;
	public static bool power_up_loaded;
	public static bool is_specialball_received;
	/// <summary>
	/// When true, RemoveBubbles lets special-tagged bubbles fall without failing the level. Other
	/// sets it, and each flight frame clears it.
	/// </summary>
	public static bool is_specialball1_received;
	/// <summary>
	/// Scratch flag shared by IsFinalParkingIndex and ArrowEndPoint. Each resets it at its start,
	/// so it only reflects the most recent call.
	/// </summary>
	public bool shouldPark;
	/// <summary>
	/// Unit direction of the aim or the flight; wall bounces flip the sign of _dx.
	/// </summary>
	private float _dx;
	private float _dy;
	/// <summary>
	/// Breadth-first search marks sized rows × cols in Start. GetChain and GetUnlinked each clear
	/// it first, so one search must finish before the other starts.
	/// </summary>
	private bool[,] _visited;
	public Sprite character_shooter;
	public GameObject character_hand;
	public Sprite character_stand;
	public GameObject negetive_character;
	/// <summary>
	/// Specials collected in the current level; LoadNextLevel zeroes them, and WinOrLose compares
	/// them with the level goals.
	/// </summary>
	public static int choco_ball_count;
	public static int pearl_ball_count;
	public static int pizza_ball_count;
	public static int straberry_ball_count;
	public static int star_ball_count;
	/// <summary>
	/// Lifetime totals loaded from storage every frame. Special adds to them and saves them, and
	/// the achievement thresholds in Update read them.
	/// </summary>
	public static int choco_value;
	public static int pearl_value;
	public static int pizza_value;
	public static int star_value;
	public static int straberry_value;
	public GameObject specialball1_collected;
	public GameObject specialball2_collected;
	public GameObject specialball1;
	public GameObject specialball2;
	public static int coin_value;
	public GameObject coin;
	public static int bonus_value;
	public GameObject pause_screen;
	public GameObject star_anim;
	public GameObject after_star_anim;
	public GameObject level_win_anim;
	public GameObject level_win_final_anim;
	public GameObject special_ball_collect_anim;
	public GameObject special_ball_collect_afteranim;
	public GameObject power_up_anim;
	public GameObject bomb_pos;
	public GameObject horizon_pos;
	public GameObject vertical_pos;
	public GameObject timer_pos;
	public GameObject reverse_pos;
	public GameObject topBar;
	public GameObject powerupBar;
	public GameObject bubble_point_anim;
	public GameObject destination;
	/// <summary>
	/// True while a "Bubble_point(Clone)" object exists; Update then moves it toward destination.
	/// </summary>
	public static bool bubble_anim_start;
	public GameObject achivement_notificetion;
	public GameObject Revmob_object;
	public GameObject level_fail_promt;
	public bool level_fail_anim;
	private static float play_time;
	/// <summary>
	/// shotFrames counts frames since firing; flightFrames counts frames while the ball is in
	/// flight.
	/// </summary>
	private int shotFrames;
	private int flightFrames;
	private bool isBallInFlight;
	/// <summary>
	/// 1 lets the ceiling descend each frame; 2 raises it each frame until waitandstart sets it
	/// back to 1.
	/// </summary>
	public static int checktop = 1;
	/// <summary>
	/// Guards winCallback so the win animations and the waitme coroutine start only once.
	/// </summary>
	public bool game_start_anim = true;
	public bool is_rev_mobactive = true;
	public static bool powerup = true;
	/// <summary>
	/// Static, so the level-6 cannon collider is added once per run, not once per level load.
	/// </summary>
	public static bool cannan_collider = true;

	/// <summary>
	/// Hides overlays, fetches the grid, sizes _visited, loads the first level, then seeds each
	/// power-up's stored stock the first time only.
	/// </summary>
	private void Start()
	{
		pause_screen.SetActive(false);
		lasertime = 0;
		active_collider = false;
		is_rev_mobactive = true;
		brick.SetActive(false);
		black_shade.SetActive(false);
		timer = 0;
		// Must come before LoadNextLevel, which resets the grid and creates bubbles that query the
		// grid for colors.
		_grid = GetComponent<BubbleGrid>();
		tk2dButton.Ok_button_clicked = false;
		_visited = new bool[G.rows, G.cols];
		LoadNextLevel();
		// Each _first flag stays 1 after seeding, so later launches keep whatever stock the player
		// already has instead of refilling it to 3.
		if (LockUnlockManager.Get_Bomb_value_first() == 0)
		{
			LockUnlockManager.Set_Bomb_value(Bomb_counter);
			LockUnlockManager.Set_Bomb_value_first(1);
		}
		if (LockUnlockManager.Get_Zapper_value_first() == 0)
		{
			LockUnlockManager.Set_Zapper_value(Zapper_counter);
			LockUnlockManager.Set_Zapper_value_first(1);
		}
		if (LockUnlockManager.Get_Horizon_value_first() == 0)
		{
			LockUnlockManager.Set_Horizon_value(Horizon_counter);
			LockUnlockManager.Set_Horizon_value_first(1);
		}
		if (LockUnlockManager.Get_Vertical_value_first() == 0)
		{
			LockUnlockManager.Set_Vertical_value(Vertical_counter);
			LockUnlockManager.Set_Vertical_value_first(1);
		}
		if (LockUnlockManager.Get_Stopper_value_first() == 0)
		{
			LockUnlockManager.Set_Stopper_value(Timer_counter);
			LockUnlockManager.Set_Stopper_value_first(1);
		}
		if (LockUnlockManager.Get_Reverse_value_first() == 0)
		{
			LockUnlockManager.Set_reverse_value(Reverse_counter);
			LockUnlockManager.Set_Reverse_value_first(1);
		}
	}

	/// <summary>
	/// Resets the per-level collect counters, advances Levels.current, rebuilds the play rectangle
	/// and compressor, picks a layout index from levelcount, fills the grid from the layout's
	/// characters and loads the shooter.
	/// </summary>
	public void LoadNextLevel()
	{
		choco_ball_count = 0;
		pearl_ball_count = 0;
		pizza_ball_count = 0;
		star_ball_count = 0;
		straberry_ball_count = 0;
		Singleton<Levels>.Instance.current++;
		// Only the static references are dropped here; the old bubble objects are not destroyed by
		// this method.
		if (_next != null)
		{
			_next = null;
		}
		if (_shooter != null)
		{
			_shooter = null;
		}
		// Hex packing: rows sit sqrt(3)*radius apart, plus one radius above and below. With 8 rows
		// and radius 31, height = 1.732*7*31 + 62 ≈ 437.9.
		float width = G.cols * G.radius * 2f;
		float height = Mathf.Sqrt(3f) * (G.rows - 1) * G.radius + 2f * G.radius;
		// Left and bottom are fixed. The rectangle is 40 narrower and 40 taller than the packed
		// grid, for example 12 columns of radius 31 give width 744 and a rectangle 704 wide.
		_boundRect = new LBRect(-283f, -300f, width - 40f, height + 40f);
		// The compressor sits 28 units below the top edge and moves with it as the ceiling lowers
		// in Update.
		compressor.transform.position = new Vector3(0f, _boundRect.top - 28f, -57f);
		_compressorLevel = 0;
		Singleton<Levels>.Instance.Load();
		// Random.Range with int arguments excludes the upper bound, so levels outside 5 to 23
		// always get index 1. Level 5 gets 3 or 4, level 21 gets 51, 52 or 53, and level 22 always
		// gets 55.
		int levelIndex = UnityEngine.Random.Range(1, 2);
		if (levelcount == 5)
		{
			levelIndex = UnityEngine.Random.Range(3, 5);
		}
		if (levelcount == 6)
		{
			levelIndex = UnityEngine.Random.Range(6, 8);
		}
		if (levelcount == 7)
		{
			levelIndex = UnityEngine.Random.Range(9, 11);
		}
		if (levelcount == 8)
		{
			levelIndex = UnityEngine.Random.Range(12, 14);
		}
		if (levelcount == 9)
		{
			// Reaching level 9 stores the unlock for mode 2; levels 14 and 19 do the same for
			// modes 3 and 4.
			LockUnlockManager.Set_mode_unlock2(1);
			levelIndex = UnityEngine.Random.Range(15, 17);
		}
		if (levelcount == 10)
		{
			levelIndex = UnityEngine.Random.Range(18, 20);
		}
		if (levelcount == 11)
		{
			levelIndex = UnityEngine.Random.Range(21, 23);
		}
		if (levelcount == 12)
		{
			levelIndex = UnityEngine.Random.Range(24, 26);
		}
		if (levelcount == 13)
		{
			levelIndex = 27;
		}
		if (levelcount == 14)
		{
			LockUnlockManager.Set_mode_unlock3(1);
			levelIndex = UnityEngine.Random.Range(30, 32);
		}
		if (levelcount == 15)
		{
			levelIndex = UnityEngine.Random.Range(33, 35);
		}
		if (levelcount == 16)
		{
			levelIndex = UnityEngine.Random.Range(36, 38);
		}
		if (levelcount == 17)
		{
			levelIndex = UnityEngine.Random.Range(39, 41);
		}
		if (levelcount == 18)
		{
			levelIndex = 42;
		}
		if (levelcount == 19)
		{
			LockUnlockManager.Set_mode_unlock4(1);
			levelIndex = UnityEngine.Random.Range(45, 47);
		}
		if (levelcount == 20)
		{
			levelIndex = UnityEngine.Random.Range(48, 50);
		}
		if (levelcount == 21)
		{
			levelIndex = UnityEngine.Random.Range(51, 54);
		}
		if (levelcount == 22)
		{
			levelIndex = UnityEngine.Random.Range(55, 56);
		}
		if (levelcount == 23)
		{
			levelIndex = UnityEngine.Random.Range(58, 60);
		}
		// If GetLevel returns null, the grid stays empty after Reset, and LoadShooterBubble then
		// creates no shooter because Count is 0.
		LevelData level = Singleton<Levels>.Instance.GetLevel(levelIndex);
		_grid.Reset();
		if (level != null)
		{
			for (int row = 0; row < G.rows; row++)
			{
				for (int col = 0; col < G.cols; col++)
				{
					char cell = level.data[row, col];
					// A '-' marks an empty cell; any other character becomes a bubble type through
					// CharToType and is placed at that cell's center with z -1.
					if (cell != '-')
					{
						Bubble bubble = GetOneBubbleAtPosition(Misc.IndexToPosition(_boundRect, new Index(row, col), -1f), Bubble.CharToType(cell));
						_grid.Set(row, col, bubble);
					}
				}
			}
		}
		LoadShooterBubble();
	}

	/// <summary>
	/// Parents the shooter and the next bubble to the cannon at fixed local offsets so they turn
	/// with it, and moves the arrow origin onto the shooter slot. Both _shooter and _next must
	/// already exist.
	/// </summary>
	private void addCannonBallsParent()
	{
		_shooter.transform.parent = cannon.transform;
		_next.transform.parent = cannon.transform;
		_shooter.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		_shooter.transform.localPosition = new Vector3(0f, 3.21f, 1.5f);
		_next.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		_next.transform.localPosition = new Vector3(0f, 1.070378f, 1.5f);
		ArrowGenerator.transform.localPosition = _shooter.transform.localPosition;
	}

	/// <summary>
	/// Per frame, in order: HUD sync, achievements, pause and swap handling, ceiling movement,
	/// stopper and power-up arming, the lose-height test, touch aiming, one flight step, the aim
	/// preview, and finally WinOrLose.
	/// </summary>
	private void Update()
	{
		play_time = Time.time;
		achivement_count = LockUnlockManager.Get_total_achivement();
		// shotFrames counts frames since the shot began; on the first frame flightFrames restarts
		// and counts frames while the ball is in flight.
		if (_fired)
		{
			// Cancels any swap request while the ball is in flight, so the shooter in motion is
			// never replaced.
			pauseme.swap = false;
			shotFrames++;
			if (shotFrames == 1)
			{
				flightFrames = 0;
				isBallInFlight = true;
			}
		}
		else
		{
			shotFrames = 0;
			isBallInFlight = false;
		}
		if (isBallInFlight)
		{
			flightFrames++;
		}
		score_value.GetComponent<TextMesh>().text = score.ToString();
		coin_value = LockUnlockManager.Get_coin_value();
		coin.GetComponent<TextMesh>().text = coin_value.ToString();
		choco_value = LockUnlockManager.Get_save_choco();
		pearl_value = LockUnlockManager.Get_save_pearl();
		pizza_value = LockUnlockManager.Get_save_pizza();
		star_value = LockUnlockManager.Get_save_star();
		straberry_value = LockUnlockManager.Get_save_straberry();
		Bomb_counter = LockUnlockManager.Get_Bomb_value();
		Zapper_counter = LockUnlockManager.Get_Zapper_value();
		Horizon_counter = LockUnlockManager.Get_Horizon_value();
		Vertical_counter = LockUnlockManager.Get_Vertical_value();
		Timer_counter = LockUnlockManager.Get_Stopper_value();
		Reverse_counter = LockUnlockManager.Get_reverse_value();
		Bomb_Value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Bomb_value().ToString();
		Zapper_Value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Zapper_value().ToString();
		Horizon_value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Horizon_value().ToString();
		Vertical_value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Vertical_value().ToString();
		Timer_value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Stopper_value().ToString();
		// Reads _shooter.type every frame, so a shooter must already be loaded before the first
		// Update runs.
		if (_shooter.type == Bubble.Type.bomb || _shooter.type == Bubble.Type.horizon || _shooter.type == Bubble.Type.vertical)
		{
			power_up_loaded = true;
		}
		else
		{
			power_up_loaded = false;
		}
		// Finds the point effect by its clone name; as long as one exists, it is moved toward
		// destination further down this method.
		if (GameObject.Find("Bubble_point(Clone)"))
		{
			bubble_anim_start = true;
		}
		else
		{
			bubble_anim_start = false;
		}
		// Switches to 2 once play time passes 180 seconds and never switches back.
		if (calculate_time == 1 && play_time > 180f)
		{
			calculate_time = 2;
		}
		// Fewer shots earn a bigger end-of-level coin bonus: 3-5 shots give 500, 6-10 give 300,
		// down to 0 at 76 or more.
		if (shot_time >= 3 && shot_time <= 5)
		{
			bonus_value = 500;
		}
		if (shot_time >= 6 && shot_time <= 10)
		{
			bonus_value = 300;
		}
		if (shot_time >= 11 && shot_time <= 16)
		{
			bonus_value = 270;
		}
		if (shot_time >= 17 && shot_time <= 20)
		{
			bonus_value = 240;
		}
		if (shot_time >= 21 && shot_time <= 25)
		{
			bonus_value = 210;
		}
		if (shot_time >= 26 && shot_time <= 30)
		{
			bonus_value = 180;
		}
		if (shot_time >= 31 && shot_time <= 35)
		{
			bonus_value = 170;
		}
		if (shot_time >= 36 && shot_time <= 40)
		{
			bonus_value = 140;
		}
		if (shot_time >= 41 && shot_time <= 45)
		{
			bonus_value = 110;
		}
		if (shot_time >= 46 && shot_time <= 50)
		{
			bonus_value = 80;
		}
		if (shot_time >= 51 && shot_time <= 55)
		{
			bonus_value = 60;
		}
		if (shot_time >= 56 && shot_time <= 60)
		{
			bonus_value = 40;
		}
		if (shot_time >= 61 && shot_time <= 65)
		{
			bonus_value = 20;
		}
		if (shot_time >= 66 && shot_time <= 70)
		{
			bonus_value = 10;
		}
		if (shot_time >= 71 && shot_time <= 75)
		{
			bonus_value = 5;
		}
		// Shot counts of 1 and 2 match no range, so bonus_value keeps whatever value it already
		// had.
		if (shot_time >= 76)
		{
			bonus_value = 0;
		}
		// Each threshold sets a stored achievement flag once and a separate notice flag that makes
		// the banner drop only once. play_up_anim raises the banner 2 seconds later. All
		// thresholds are tested against lifetime totals, so several can trigger in the same frame.
		if (choco_value >= 6)
		{
			if (LockUnlockManager.Get_achivement1() == 0)
			{
				LockUnlockManager.Set_achivement1(1);
			}
			if (LockUnlockManager.Get_notice_achivement1() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement1(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (choco_value >= 9)
		{
			if (LockUnlockManager.Get_achivement2() == 0)
			{
				LockUnlockManager.Set_achivement2(1);
			}
			if (LockUnlockManager.Get_notice_achivement2() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement2(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (choco_value >= 15)
		{
			if (LockUnlockManager.Get_achivement3() == 0)
			{
				LockUnlockManager.Set_achivement3(1);
			}
			if (LockUnlockManager.Get_notice_achivement3() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement3(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pearl_value >= 5)
		{
			if (LockUnlockManager.Get_achivement4() == 0)
			{
				LockUnlockManager.Set_achivement4(1);
			}
			if (LockUnlockManager.Get_notice_achivement4() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement4(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pearl_value >= 9)
		{
			if (LockUnlockManager.Get_achivement5() == 0)
			{
				LockUnlockManager.Set_achivement5(1);
			}
			if (LockUnlockManager.Get_notice_achivement5() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement5(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pearl_value >= 16)
		{
			if (LockUnlockManager.Get_achivement6() == 0)
			{
				LockUnlockManager.Set_achivement6(1);
			}
			if (LockUnlockManager.Get_notice_achivement6() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement6(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pizza_value >= 5)
		{
			if (LockUnlockManager.Get_achivement7() == 0)
			{
				LockUnlockManager.Set_achivement7(1);
			}
			if (LockUnlockManager.Get_notice_achivement7() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement7(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pizza_value >= 9)
		{
			if (LockUnlockManager.Get_achivement8() == 0)
			{
				LockUnlockManager.Set_achivement8(1);
			}
			if (LockUnlockManager.Get_notice_achivement8() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement8(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pizza_value >= 16)
		{
			if (LockUnlockManager.Get_achivement9() == 0)
			{
				LockUnlockManager.Set_achivement9(1);
			}
			if (LockUnlockManager.Get_notice_achivement9() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement9(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (star_value >= 5)
		{
			if (LockUnlockManager.Get_achivement10() == 0)
			{
				LockUnlockManager.Set_achivement10(1);
			}
			if (LockUnlockManager.Get_notice_achivement10() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement10(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (star_value >= 9)
		{
			if (LockUnlockManager.Get_achivement11() == 0)
			{
				LockUnlockManager.Set_achivement11(1);
			}
			if (LockUnlockManager.Get_notice_achivement11() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement11(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (star_value >= 20)
		{
			if (LockUnlockManager.Get_achivement12() == 0)
			{
				LockUnlockManager.Set_achivement12(1);
			}
			if (LockUnlockManager.Get_notice_achivement12() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement12(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (straberry_value >= 5)
		{
			if (LockUnlockManager.Get_achivement13() == 0)
			{
				LockUnlockManager.Set_achivement13(1);
			}
			if (LockUnlockManager.Get_notice_achivement13() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement13(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (straberry_value >= 9)
		{
			if (LockUnlockManager.Get_achivement14() == 0)
			{
				LockUnlockManager.Set_achivement14(1);
			}
			if (LockUnlockManager.Get_notice_achivement14() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement14(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		// The higher choco, pearl, pizza and star thresholds follow the strawberry ones; every
		// block is independent, so their order does not matter.
		if (choco_value >= 25)
		{
			if (LockUnlockManager.Get_achivement15() == 0)
			{
				LockUnlockManager.Set_achivement15(1);
			}
			if (LockUnlockManager.Get_notice_achivement15() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement15(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (choco_value >= 30)
		{
			if (LockUnlockManager.Get_achivement16() == 0)
			{
				LockUnlockManager.Set_achivement16(1);
			}
			if (LockUnlockManager.Get_notice_achivement16() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement16(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (choco_value >= 40)
		{
			if (LockUnlockManager.Get_achivement17() == 0)
			{
				LockUnlockManager.Set_achivement17(1);
			}
			if (LockUnlockManager.Get_notice_achivement17() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement17(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pearl_value >= 25)
		{
			if (LockUnlockManager.Get_achivement18() == 0)
			{
				LockUnlockManager.Set_achivement18(1);
			}
			if (LockUnlockManager.Get_notice_achivement18() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement18(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pearl_value >= 30)
		{
			if (LockUnlockManager.Get_achivement19() == 0)
			{
				LockUnlockManager.Set_achivement19(1);
			}
			if (LockUnlockManager.Get_notice_achivement19() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement19(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pearl_value >= 40)
		{
			if (LockUnlockManager.Get_achivement20() == 0)
			{
				LockUnlockManager.Set_achivement20(1);
			}
			if (LockUnlockManager.Get_notice_achivement20() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement20(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pizza_value >= 25)
		{
			if (LockUnlockManager.Get_achivement21() == 0)
			{
				LockUnlockManager.Set_achivement21(1);
			}
			if (LockUnlockManager.Get_notice_achivement21() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement21(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pizza_value >= 30)
		{
			if (LockUnlockManager.Get_achivement22() == 0)
			{
				LockUnlockManager.Set_achivement22(1);
			}
			if (LockUnlockManager.Get_notice_achivement22() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement22(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (pizza_value >= 40)
		{
			if (LockUnlockManager.Get_achivement23() == 0)
			{
				LockUnlockManager.Set_achivement23(1);
			}
			if (LockUnlockManager.Get_notice_achivement23() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement23(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (star_value >= 25)
		{
			if (LockUnlockManager.Get_achivement24() == 0)
			{
				LockUnlockManager.Set_achivement24(1);
			}
			if (LockUnlockManager.Get_notice_achivement24() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement24(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (star_value >= 35)
		{
			if (LockUnlockManager.Get_achivement25() == 0)
			{
				LockUnlockManager.Set_achivement25(1);
			}
			if (LockUnlockManager.Get_notice_achivement25() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement25(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (star_value >= 40)
		{
			if (LockUnlockManager.Get_achivement26() == 0)
			{
				LockUnlockManager.Set_achivement26(1);
			}
			if (LockUnlockManager.Get_notice_achivement26() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement26(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (straberry_value >= 12)
		{
			if (LockUnlockManager.Get_achivement27() == 0)
			{
				LockUnlockManager.Set_achivement27(1);
			}
			if (LockUnlockManager.Get_notice_achivement27() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement27(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (straberry_value >= 15)
		{
			if (LockUnlockManager.Get_achivement28() == 0)
			{
				LockUnlockManager.Set_achivement28(1);
			}
			if (LockUnlockManager.Get_notice_achivement28() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement28(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (straberry_value >= 20)
		{
			if (LockUnlockManager.Get_achivement29() == 0)
			{
				LockUnlockManager.Set_achivement29(1);
			}
			if (LockUnlockManager.Get_notice_achivement29() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement29(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		if (straberry_value >= 25)
		{
			if (LockUnlockManager.Get_achivement30() == 0)
			{
				LockUnlockManager.Set_achivement30(1);
			}
			if (LockUnlockManager.Get_notice_achivement30() == 0)
			{
				achivement_notificetion.animation.Play("achieve_down");
				LockUnlockManager.Set_notice_achivement30(1);
				StartCoroutine("play_up_anim", 2f);
			}
		}
		// Muting disables the whole AudioManager object each frame, so Play calls made elsewhere
		// in this class have no effect while it is inactive.
		if (tk2dButton.is_sound_mute_active)
		{
			Singleton<AudioManager>.Instance.gameObject.SetActive(false);
		}
		else
		{
			Singleton<AudioManager>.Instance.gameObject.SetActive(true);
		}
		// Special-ball sprite ids move up by one for every band of five levels, from ids 0 and 1
		// on levels 4 to 8 up to 3 and 4 on levels 19 to 23.
		if (levelcount == 4 || levelcount == 5 || levelcount == 6 || levelcount == 7 || levelcount == 8)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 0;
			specialball2.GetComponent<tk2dSprite>().spriteId = 1;
		}
		if (levelcount == 9 || levelcount == 10 || levelcount == 11 || levelcount == 12 || levelcount == 13)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 1;
			specialball2.GetComponent<tk2dSprite>().spriteId = 2;
		}
		if (levelcount == 14 || levelcount == 15 || levelcount == 16 || levelcount == 17 || levelcount == 18)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 2;
			specialball2.GetComponent<tk2dSprite>().spriteId = 3;
		}
		if (levelcount == 19 || levelcount == 20 || levelcount == 21 || levelcount == 22 || levelcount == 23)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 3;
			specialball2.GetComponent<tk2dSprite>().spriteId = 4;
		}
		if (tk2dButton.pause_button_clicked)
		{
			pause_screen.SetActive(true);
			negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = false;
		}
		// Resume clears both the pause and resume flags, so the pause screen stays hidden until
		// pause is pressed again.
		if (tk2dButton.resume_button_clicked)
		{
			pause_screen.SetActive(false);
			tk2dButton.pause_button_clicked = false;
			negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = true;
			tk2dButton.resume_button_clicked = false;
		}
		// Clears the menu and pause flags before loading scene 0, so they are not still set when
		// gameplay loads again.
		if (tk2dButton.pauseMenu_button_clicked)
		{
			tk2dButton.pauseMenu_button_clicked = false;
			tk2dButton.pause_button_clicked = false;
			jellybelly.is_mode_screen_active = false;
			Application.LoadLevel(0);
		}
		// Lerp by deltaTime × 4.1 covers a fraction of the remaining distance each frame, about
		// 6.8% at 60 fps, so the effect slows as it nears the destination.
		if (bubble_anim_start)
		{
			GameObject bubblePoint = GameObject.Find("Bubble_point(Clone)");
			bubblePoint.transform.position = Vector3.Lerp(bubblePoint.transform.position, destination.transform.position, Time.deltaTime * 4.1f);
		}
		// Swaps by recreating both bubbles with each other's type. Destroy takes effect at the end
		// of the frame, so temp.type can still be read after its object is destroyed, and
		// addCannonBallsParent then moves both into their slots.
		if (pauseme.swap)
		{
			pauseme.swap = false;
			temp = _next;
			Destroy(_next.gameObject);
			_next = GetOneBubbleAtPosition(GetNextPosition(), _shooter.type);
			Destroy(_shooter.gameObject);
			_shooter = GetOneBubbleAtPosition(GetShooterPosition(), temp.type);
			addCannonBallsParent();
		}
		lasertime++;
		timer++;
		elapstime += Time.deltaTime;
		// The ceiling lowers a little each frame after the first 40 frames, faster on higher
		// levels. At level 4 the step is sqrt(2)*radius/600, about 0.073 with radius 31.
		if (!tk2dButton.pause_button_clicked && checktop == 1)
		{
			if (timer > 40 && levelcount == 4)
			{
				specialball1_collected.GetComponent<TextMesh>().text = choco_ball_count.ToString() + " /3";
				// On level 4, when the bottom of the lowest occupied row is above -200 and
				// checklaser is set, instantiated_obj is destroyed after 3 seconds and the
				// 550-frame laser timer restarts.
				if (_boundRect.top - (_grid.MaxRow + 1) * 54 > -200f && checklaser)
				{
					Destroy(instantiated_obj, 3f);
					lasertime = 0;
					checklaser = false;
				}
				if (lasertime > 550)
				{
					checklaser = true;
				}
				// Each frame moves the compressor and the rectangle top down by the same step,
				// then the grid repositions every bubble from the new top.
				float step = Mathf.Sqrt(2f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
			}
			if (timer > 40 && levelcount == 5)
			{
				specialball1_collected.GetComponent<TextMesh>().text = choco_ball_count.ToString() + " /4";
				if (checkcolor)
				{
					checkcolor = false;
				}
				float step = Mathf.Sqrt(2.2f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
			}
			if (timer > 40 && levelcount == 6)
			{
				float step = Mathf.Sqrt(3f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = choco_ball_count.ToString() + " /2";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /2";
				// Adds a single BoxCollider to the cannon the first time level 6 runs; the static
				// flag stays false afterwards.
				if (cannan_collider)
				{
					cannon.gameObject.AddComponent<BoxCollider>().size = new Vector3(99.7f, 137.4f, 0.2f);
					cannan_collider = false;
				}
				if (elapstime > repeattime)
				{
					elapstime -= repeattime;
				}
			}
			if (timer > 40 && levelcount == 7)
			{
				// Removes the cannon collider added on level 6, and runs again every frame of
				// level 7.
				Destroy(cannon.gameObject.GetComponent<BoxCollider>());
				float step = Mathf.Sqrt(2.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = choco_ball_count.ToString() + " /3";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /3";
				// Clears the static powerup flag once on level 7.
				if (checkbrick)
				{
					powerup = false;
					checkbrick = false;
				}
			}
			if (timer > 40 && levelcount == 8)
			{
				float step = Mathf.Sqrt(3f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = choco_ball_count.ToString() + " /4";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /4";
			}
			if (timer > 40 && levelcount == 9)
			{
				float step = Mathf.Sqrt(3.2f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /3";
			}
			if (timer > 40 && levelcount == 10)
			{
				float step = Mathf.Sqrt(3.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /4";
			}
			if (timer > 40 && levelcount == 11)
			{
				float step = Mathf.Sqrt(4f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /2";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /2";
			}
			if (timer > 40 && levelcount == 12)
			{
				float step = Mathf.Sqrt(4.3f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /3";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /3";
			}
			if (timer > 40 && levelcount == 13)
			{
				float step = Mathf.Sqrt(4.8f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pearl_ball_count.ToString() + " /4";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /4";
			}
			if (timer > 40 && levelcount == 14)
			{
				float step = Mathf.Sqrt(5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /3";
			}
			if (timer > 40 && levelcount == 15)
			{
				float step = Mathf.Sqrt(5.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /4";
			}
			if (timer > 40 && levelcount == 16)
			{
				float step = Mathf.Sqrt(6.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /2";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /2";
			}
			if (timer > 40 && levelcount == 17)
			{
				float step = Mathf.Sqrt(7.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /3";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /3";
			}
			if (timer > 40 && levelcount == 18)
			{
				float step = Mathf.Sqrt(8.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = pizza_ball_count.ToString() + " /4";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /4";
			}
			if (timer > 40 && levelcount == 19)
			{
				float step = Mathf.Sqrt(10f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /3";
			}
			if (timer > 40 && levelcount == 20)
			{
				float step = Mathf.Sqrt(10.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /4";
			}
			if (timer > 40 && levelcount == 21)
			{
				float step = Mathf.Sqrt(15.5f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /2";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = straberry_ball_count.ToString() + " /2";
			}
			if (timer > 40 && levelcount == 22)
			{
				float step = Mathf.Sqrt(15.8f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /3";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = straberry_ball_count.ToString() + " /3";
			}
			if (timer > 40 && levelcount == 23)
			{
				float step = Mathf.Sqrt(16f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
				specialball1_collected.GetComponent<TextMesh>().text = star_ball_count.ToString() + " /4";
				specialball2.SetActive(true);
				specialball2_collected.GetComponent<TextMesh>().text = straberry_ball_count.ToString() + " /4";
			}
			// Level 24 only lowers the ceiling; it has no HUD text and no goal in WinOrLose.
			if (timer > 40 && levelcount == 24)
			{
				float step = Mathf.Sqrt(16f) * G.radius / 600f;
				ExtensionMethods.MoveBy(compressor.transform, 0f, -step, 0f);
				_boundRect.top -= step;
				_grid.Recalculate(_boundRect);
			}
		}
		// Raises the ceiling by 4 × radius / 600 per frame, about 0.207 with radius 31. With stock
		// left, the first frame spends one reverse and starts waitandstart, which restores
		// checktop 1 after five seconds.
		if (checktop == 2)
		{
			float step = Mathf.Sqrt(16f) * G.radius / 600f;
			ExtensionMethods.MoveBy(compressor.transform, 0f, step, 0f);
			_boundRect.top += step;
			_grid.Recalculate(_boundRect);
			if (LockUnlockManager.Get_reverse_value() > 0 && reverse_click)
			{
				Reverse_counter--;
				// The stored stock drops by exactly one: the pre-decrement lowers the field, and
				// the post-decrement passes that lowered value before lowering the field again.
				// Update reloads the field from storage on the next frame.
				LockUnlockManager.Set_reverse_value(Reverse_counter--);
				reverse_click = false;
				reverse();
			}
		}
		// With levelcount at 80, no per-level branch matches, so the ceiling, the HUD counters and
		// the goals all pause for five seconds until waitforme restores the saved level.
		if (LockUnlockManager.Get_Stopper_value() > 0 && timesave_button_click && check_time == 1)
		{
			check_time = 2;
			timesave_button_click = false;
			stoppedLevel = levelcount;
			levelcount = 80;
			negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = false;
			Timer_counter--;
			LockUnlockManager.Set_Stopper_value(Timer_counter--);
			StartCoroutine("waitforme", 5f);
		}
		// The first time each of levels 5, 9, 12 and 15 runs, its power-up unlock is stored and
		// the unlock animation plays at that power-up's button.
		if (levelcount == 5 && LockUnlockManager.Get_bomb_unlock() == 0)
		{
			LockUnlockManager.Set_bomb_unlock(1);
			Vector3 position = bomb_pos.transform.position - Vector3.forward * 2f;
			Instantiate(power_up_anim, position, Quaternion.identity);
		}
		if (levelcount == 9 && LockUnlockManager.Get_horizon_unlock() == 0)
		{
			LockUnlockManager.Set_horizon_unlock(1);
			Vector3 position = horizon_pos.transform.position - Vector3.forward * 2f;
			Instantiate(power_up_anim, position, Quaternion.identity);
		}
		if (levelcount == 12 && LockUnlockManager.Get_vertical_unlock() == 0)
		{
			LockUnlockManager.Set_vertical_unlock(1);
			Vector3 position = vertical_pos.transform.position - Vector3.forward * 2f;
			Instantiate(power_up_anim, position, Quaternion.identity);
		}
		if (levelcount == 15 && LockUnlockManager.Get_timer_unlock() == 0)
		{
			LockUnlockManager.Set_timer_unlock(1);
			Vector3 position = timer_pos.transform.position - Vector3.forward * 2f;
			Instantiate(power_up_anim, position, Quaternion.identity);
		}
		// Each armed flag turns the shooter into that power-up only while stock remains. Its
		// sprite and type change together, and the stored stock drops by one as described for
		// reverse.
		if (_shooter)
		{
			SpriteRenderer shooterRenderer = _shooter.GetComponent<SpriteRenderer>();
			if (checkbomb)
			{
				if (LockUnlockManager.Get_Bomb_value() > 0)
				{
					Bomb_counter--;
					LockUnlockManager.Set_Bomb_value(Bomb_counter--);
					shooterRenderer.sprite = getBubbleSprite(Bubble.Type.bomb);
					_shooter.type = Bubble.Type.bomb;
				}
				checkbomb = false;
			}
			if (checkzapper)
			{
				if (LockUnlockManager.Get_Zapper_value() > 0)
				{
					Zapper_counter--;
					LockUnlockManager.Set_Zapper_value(Zapper_counter--);
					shooterRenderer.sprite = getBubbleSprite(Bubble.Type.zapper);
					_shooter.type = Bubble.Type.zapper;
				}
				checkzapper = false;
			}
			if (checkvertical)
			{
				if (LockUnlockManager.Get_Vertical_value() > 0)
				{
					Vertical_counter--;
					LockUnlockManager.Set_Vertical_value(Vertical_counter--);
					shooterRenderer.sprite = getBubbleSprite(Bubble.Type.vertical);
					_shooter.type = Bubble.Type.vertical;
				}
				checkvertical = false;
			}
			if (checkhorizon)
			{
				if (LockUnlockManager.Get_Horizon_value() > 0)
				{
					Horizon_counter--;
					LockUnlockManager.Set_Horizon_value(Horizon_counter--);
					shooterRenderer.sprite = getBubbleSprite(Bubble.Type.horizon);
					_shooter.type = Bubble.Type.horizon;
				}
				checkhorizon = false;
			}
		}
		// Loses as soon as the bottom of the lowest occupied row drops below -250. For example, a
		// top of 200 with MaxRow 8 gives 200 - 486 = -286, which ends the level.
		if (_boundRect.top - (_grid.MaxRow + 1) * 54 < -250f)
		{
			loseCallback();
		}
		// The bounds test converts Input.mousePosition at depth 10, while the handlers receive the
		// touch's own screen coordinates.
		if (!_fired && Input.touchCount > 0 && !isLevelFailed)
		{
			Touch touch = Input.GetTouch(0);
			Vector3 worldPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
			if (worldPoint.x < 417f && worldPoint.x > -287f && worldPoint.y > -328f && worldPoint.y < 460f)
			{
				Finger finger = new Finger();
				finger.x = touch.position.x;
				finger.y = touch.position.y;
				if (touch.phase == TouchPhase.Began)
				{
					HandleTouchBegan(finger);
				}
				if (touch.phase == TouchPhase.Moved)
				{
					HandleTouchMoved(finger);
				}
				if (touch.phase == TouchPhase.Ended)
				{
					HandleTouchEnded(finger);
				}
				if (touch.phase == TouchPhase.Canceled)
				{
					HandleTouchCanceled(finger);
				}
			}
			else
			{
				// A touch outside the play area cancels aiming: the arrows are destroyed and the
				// previous direction is reset, so the next preview rebuilds them.
				drawLine = false;
				prev_dx = 1000f;
				prev_dy = 1000f;
				while (totalArrows.Count > 0)
				{
					Destroy(totalArrows[0]);
					totalArrows.RemoveAt(0);
				}
			}
		}
		if (_fired)
		{
			is_specialball1_received = false;
			// Adds exactly one collider on the first flight frame, since active_collider is
			// lowered immediately.
			if (active_collider)
			{
				_shooter.gameObject.AddComponent<BoxCollider>().size = new Vector3(108f, 108f, 112f);
				active_collider = false;
			}
			// Detaching from the cannon lets the shooter move in world space. The "shotter" tag is
			// what Destroyrigidbody searches for.
			_shooter.transform.parent = null;
			_shooter.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			_shooter.gameObject.tag = "shotter";
			Vector3 shooterPosition = _shooter.transform.position;
			float x = shooterPosition.x;
			float y = shooterPosition.y;
			// Each frame advances G.bubbleSpeed units along the current direction. Writing the
			// returned direction back carries wall bounces into the next frame.
			ParkingStateInfo state = IsFinalParkingIndex(G.bubbleSpeed, collisionEpsilon, x, y, _dx, _dy, true);
			_dx = state.dx;
			_dy = state.dy;
			x = state.x;
			y = state.y;
			if (state.final)
			{
				ParkBubble(new Vector3(x, y));
			}
			else
			{
				_shooter.transform.position = new Vector3(x, y, shooterPosition.z);
			}
			// While color_change.colorchange is set, the flying shooter takes a new random color
			// from those still in the grid on every flight frame.
			if (color_change.colorchange)
			{
				Bubble.Type randomType = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
				SpriteRenderer shooterRenderer = _shooter.GetComponent<SpriteRenderer>();
				shooterRenderer.sprite = getBubbleSprite(randomType);
				_shooter.type = randomType;
			}
		}
		if (drawLine)
		{
			Debug.Log("Paused : " + pauseme.hold_fire);
			Vector3 origin = ArrowGenerator.transform.position;
			// ArrowEndPoint fills arrowPoints by stepping recursively from the arrow origin until
			// the path reaches the ceiling or a bubble.
			bool reachedEnd = ArrowEndPoint(origin.x, origin.y, _dx, _dy);
			// Exact float comparison. Arrows are rebuilt only when the direction differs from the
			// previous frame; otherwise the existing arrows stay and the new samples are thrown
			// away.
			if (prev_dx != _dx || prev_dy != _dy)
			{
				while (totalArrows.Count > 0)
				{
					Destroy(totalArrows[0]);
					totalArrows.RemoveAt(0);
				}
			}
			if (reachedEnd)
			{
				int spacing = 0;
				if (prev_dx != _dx || prev_dy != _dy)
				{
					// Walks from the end of the path back toward the start, never reaching index
					// 0. The last sample gets the direction arrow, then every 11th sample a line
					// piece; with 40 samples, arrows go at 39, 28, 17 and 6.
					for (int i = arrowPoints.Count - 1; i > 0; i--)
					{
						spacing++;
						if (spacing > 10 || i == arrowPoints.Count - 1)
						{
							spacing = 0;
							GameObject arrow;
							if (i == arrowPoints.Count - 1)
							{
								arrow = Instantiate(ArrowDir) as GameObject;
							}
							else
							{
								arrow = Instantiate(ArrowLine) as GameObject;
							}
							arrow.name = "Name " + i;
							arrow.transform.parent = cannon.transform;
							arrow.transform.position = new Vector3(arrowPoints[i].x, arrowPoints[i].y, 1.5f);
							arrow.transform.localScale = new Vector3(1f, 1f, 1f);
							arrow.transform.eulerAngles = new Vector3(0f, 0f, arrowPoints[i].zAngle);
							totalArrows.Add(arrow);
						}
					}
				}
			}
			while (arrowPoints.Count > 0)
			{
				angleMultiplier = 1f;
				arrowPoints.RemoveAt(0);
			}
			prev_dx = _dx;
			prev_dy = _dy;
		}
		// Runs every frame, even when nothing was removed, so a goal met by any means ends the
		// level on the next Update.
		WinOrLose();
	}

	private void reverse()
	{
		StartCoroutine("waitandstart", 5f);
	}

	/// <summary>
	/// Started by reverse: after the delay it re-arms reverse_click and sets checktop back to 1, so
	/// the ceiling resumes lowering.
	/// </summary>
	private IEnumerator waitandstart(float time)
	{
		yield return new WaitForSeconds(time);
		reverse_click = true;
		checktop = 1;
	}

	/// <summary>
	/// Clears the preview, marks the shot in flight, asks for a collider on the next frame, and
	/// fixes the unit direction from the current angle; 90° gives approximately (0, 1).
	/// </summary>
	private void StartFire()
	{
		drawLine = false;
		prev_dx = 1000f;
		prev_dy = 1000f;
		while (totalArrows.Count > 0)
		{
			Destroy(totalArrows[0]);
			totalArrows.RemoveAt(0);
		}
		_fired = true;
		active_collider = true;
		_dx = Mathf.Cos(_shootingAngle * Mathf.Deg2Rad);
		_dy = Mathf.Sin(_shootingAngle * Mathf.Deg2Rad);
		Singleton<AudioManager>.Instance.Play(launchClip);
	}

	/// <summary>
	/// Tests every occupied cell from the bottom row upward and returns on the first bubble within
	/// range. Each call costs rows × cols checks, and ArrowEndPoint makes one call per preview
	/// step.
	/// </summary>
	private bool IsCollidingOthers(Vector3 shooterPosition, float epsilon)
	{
		for (int row = G.rows - 1; row >= 0; row--)
		{
			for (int col = 0; col < G.cols; col++)
			{
				Bubble bubble = _grid.Get(row, col);
				if (bubble != null)
				{
					Vector3 bubblePosition = bubble.transform.position;
					if (IsCloseEnough(shooterPosition, bubblePosition, epsilon))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Counts the shot, snaps the landing point to a cell and stores the shooter there. It then
	/// removes the same-color chain, floating bubbles, collected specials, floating bubbles again,
	/// and applies the shooter's power-up before loading the next shooter.
	/// </summary>
	private void ParkBubble(Vector3 currentPosition)
	{
		shot_time++;
		// The shooter's Rigidbody and collider are removed 1.8 seconds later rather than at once.
		Destroy(_shooter.GetComponent<Rigidbody>(), 1.8f);
		Destroy(_shooter.GetComponent<BoxCollider>(), 1.8f);
		Index index = Misc.PositionToIndex(_boundRect, currentPosition);
		Vector3 position = Misc.IndexToPosition(_boundRect, index, -1f);
		if (_grid.Get(index) != null)
		{
			// This file defines only DEBUG_LEVEL_ERROR, so the Conditional attribute on D.log
			// removes this call at compile time. The method then returns without placing the
			// shooter or loading a new one.
			D.log("The index ({0}, {1}) should be null, got from position ({2}, {3}).", index.row, index.col, currentPosition.x, currentPosition.y);
			return;
		}
		// A landing row at or past G.rows means the stack has reached the bottom, so the level is
		// lost.
		if (index.row + _compressorLevel >= G.rows)
		{
			loseCallback();
			return;
		}
		_shooter.transform.position = position;
		_grid.Set(index, _shooter);
		// The chain goes first so a match of three is gone before floating bubbles are found. Each
		// later removal is followed by OnUnlink, because only bubbles still connected to row 0 may
		// stay.
		OnChain(index);
		OnUnlink(index);
		Special(index);
		OnUnlink(index);
		// The power-up branches read the type of the bubble just parked; each plays its effect and
		// sound and then drops anything left floating.
		if (_shooter.type == Bubble.Type.bomb)
		{
			Explode(index);
			Vector3 blastPosition = _shooter.transform.position - Vector3.forward * 2f;
			Instantiate(blast, blastPosition, Quaternion.identity);
			Singleton<AudioManager>.Instance.Play(bombClip);
			OnUnlink(index);
		}
		if (_shooter.type == Bubble.Type.zapper)
		{
			Zapperpower(index);
			OnUnlink(index);
		}
		if (_shooter.type == Bubble.Type.vertical)
		{
			ClearColumn(index);
			Vector3 effectPosition = _shooter.transform.position;
			Quaternion effectRotation = Quaternion.Euler(0f, 0f, 90f);
			Instantiate(verticalpower, effectPosition, effectRotation);
			Singleton<AudioManager>.Instance.Play(verticalClip);
			OnUnlink(index);
			// After 0.4 seconds the effect is destroyed by its clone name; the horizon branch
			// below does the same through wait.
			StartCoroutine("wait1", 0.4f);
		}
		if (_shooter.type == Bubble.Type.horizon)
		{
			ClearRow(index);
			Vector3 effectPosition = _shooter.transform.position - Vector3.forward * 2f;
			Instantiate(horizonpower, effectPosition, Quaternion.identity);
			Singleton<AudioManager>.Instance.Play(horizonClip);
			OnUnlink(index);
			StartCoroutine("wait", 0.4f);
		}
		// LoadShooterBubble also clears _fired, which ends the flight in Update.
		LoadShooterBubble();
	}

	private IEnumerator wait(float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(GameObject.Find("horizon(Clone)"));
	}

	private IEnumerator wait1(float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(GameObject.Find("vertical(Clone)"));
	}

	/// <summary>
	/// Collects special bubbles (Color6 or Color7) in the parked cell and its occupied neighbors.
	/// Each one plays the collect effects, raises the per-level and lifetime counters for its tag,
	/// saves the lifetime total and is destroyed. The non-special neighbors found by Other then
	/// fall.
	/// </summary>
	public void Special(Index index)
	{
		Index[] neighbours = new Index[20];
		// Edge cells use reduced neighbor sets: column 11 away from row 0 uses GetLeftUpObj,
		// column 0 uses GetRightUpObj, and row 0 picks a top variant; for example (0, 5) uses
		// GetTopObj.
		if (index.col > 10 && index.row != 0)
		{
			neighbours = Misc.GetLeftUpObj(index);
		}
		else if (index.col < 1 && index.row != 0)
		{
			neighbours = Misc.GetRightUpObj(index);
		}
		else if (index.row == 0)
		{
			if (index.col == 0)
			{
				neighbours = Misc.GetTopLeftObj(index);
			}
			else if (index.col == 11)
			{
				neighbours = Misc.GetTopRightObj(index);
			}
			if (index.col != 0 && index.col != 11)
			{
				neighbours = Misc.GetTopObj(index);
			}
		}
		else
		{
			neighbours = Misc.GetNeighbours(index);
		}
		// The parked cell itself is a candidate, so a special shooter counts as collected as well.
		List<Index> candidates = new List<Index>();
		List<Index> others = new List<Index>();
		candidates.Add(index);
		foreach (Index neighbour in neighbours)
		{
			if (_grid.Get(neighbour) != null)
			{
				candidates.Add(neighbour);
			}
		}
		foreach (Index candidate in candidates)
		{
			if (_grid.Get(candidate) != null)
			{
				if (_grid.Get(candidate).type == Bubble.Type.Color6 || _grid.Get(candidate).type == Bubble.Type.Color7)
				{
					Vector3 collectPosition = _grid.Get(candidate).transform.position - Vector3.forward * 75f;
					Instantiate(bubble_point_anim, collectPosition, Quaternion.identity);
					Instantiate(special_ball_collect_anim, collectPosition, Quaternion.identity);
					Instantiate(special_ball_collect_afteranim, collectPosition, Quaternion.identity);
					// Overwritten on each special found, so only the neighbors of the last special
					// processed are dropped. Other also raises is_specialball1_received, so the
					// falls that follow do not fail the level.
					others = Other(candidate);
					OnUnlink(candidate);
					// The tag decides which counter grows: special_1 choco through special_5
					// strawberry, matching the tags set in GetOneBubbleAtPosition.
					if (_grid.Get(candidate).gameObject.tag == "special_1")
					{
						choco_ball_count++;
						choco_value++;
						LockUnlockManager.Set_save_choco(choco_value);
					}
					if (_grid.Get(candidate).gameObject.tag == "special_2")
					{
						pearl_ball_count++;
						pearl_value++;
						LockUnlockManager.Set_save_pearl(pearl_value);
					}
					if (_grid.Get(candidate).gameObject.tag == "special_3")
					{
						pizza_ball_count++;
						pizza_value++;
						LockUnlockManager.Set_save_pizza(pizza_value);
					}
					if (_grid.Get(candidate).gameObject.tag == "special_4")
					{
						star_ball_count++;
						star_value++;
						LockUnlockManager.Set_save_star(star_value);
					}
					if (_grid.Get(candidate).gameObject.tag == "special_5")
					{
						straberry_ball_count++;
						straberry_value++;
						LockUnlockManager.Set_save_straberry(straberry_value);
					}
					Destroy(_grid.Get(candidate).gameObject);
				}
			}
		}
		// Iterates over a copy so that specials can be removed from others during the loop;
		// specials are kept out of the straight drop that follows.
		foreach (Index other in new List<Index>(others))
		{
			Debug.Log("I am in recievebubble loop");
			if (_grid.Get(other).type == Bubble.Type.Color6 || _grid.Get(other).type == Bubble.Type.Color7)
			{
				is_specialball1_received = true;
				others.Remove(other);
			}
		}
		RemoveBubbles(others, RemoveType.UnlinkRemoval);
	}

	/// <summary>
	/// Returns the occupied neighbors of index using the same edge rules as Special, and raises
	/// is_specialball1_received so that the drops that follow do not fail the level.
	/// </summary>
	public List<Index> Other(Index index)
	{
		is_specialball1_received = true;
		Index[] neighbours = new Index[20];
		if (index.col > 10 && index.row != 0)
		{
			neighbours = Misc.GetLeftUpObj(index);
		}
		else if (index.col < 1 && index.row != 0)
		{
			neighbours = Misc.GetRightUpObj(index);
		}
		else if (index.row == 0)
		{
			Debug.Log("check coloum" + index.col);
			if (index.col == 0)
			{
				Debug.Log("check me");
				neighbours = Misc.GetTopLeftObj(index);
			}
			else if (index.col == 11)
			{
				Debug.Log("check me1");
				neighbours = Misc.GetTopRightObj(index);
			}
			if (index.col != 0 && index.col != 11)
			{
				Debug.Log("check me2");
				neighbours = Misc.GetTopObj(index);
			}
		}
		else
		{
			neighbours = Misc.GetNeighbours(index);
		}
		List<Index> result = new List<Index>();
		foreach (Index neighbour in neighbours)
		{
			if (_grid.Get(neighbour) != null)
			{
				result.Add(neighbour);
			}
		}
		Debug.Log("here is the number of other bubble" + result.Count);
		return result;
	}

	/// <summary>
	/// Removes the bomb's cell and its occupied neighbors. Here the right-edge test is col &gt; 12,
	/// and column 0 is checked before row 0, so (0, 0) takes GetRightUpObj while other row-0 cells
	/// take GetTopObj.
	/// </summary>
	public void Explode(Index index)
	{
		Index[] neighbours = new Index[20];
		if (index.col > 12)
		{
			neighbours = Misc.GetLeftUpObj(index);
		}
		else if (index.col < 1)
		{
			neighbours = Misc.GetRightUpObj(index);
		}
		else if (index.row == 0)
		{
			neighbours = Misc.GetTopObj(index);
		}
		else
		{
			neighbours = Misc.GetNeighbours(index);
		}
		List<Index> toRemove = new List<Index>();
		toRemove.Add(index);
		foreach (Index neighbour in neighbours)
		{
			if (_grid.Get(neighbour) != null)
			{
				toRemove.Add(neighbour);
			}
		}
		RemoveBubbles(toRemove, RemoveType.UnlinkRemoval);
	}

	/// <summary>
	/// Removes the zapper's cell plus every bubble of zappertype, turning each bubble's world
	/// position back into its index. The bubbles spray outward as a chain.
	/// </summary>
	public void Zapperpower(Index index)
	{
		List<Bubble> sameBubbles = _grid.GetSameObj(zappertype);
		List<Index> toRemove = new List<Index>();
		toRemove.Add(index);
		if (sameBubbles.Count > 0)
		{
			foreach (Bubble bubble in sameBubbles)
			{
				Index bubbleIndex = Misc.PositionToIndex(_boundRect, bubble.transform.position);
				toRemove.Add(bubbleIndex);
			}
		}
		RemoveBubbles(toRemove, RemoveType.ChainRemoval);
	}

	/// <summary>
	/// Removes the cell and every bubble that GetRowElements returns for it, each mapped back to an
	/// index from its position.
	/// </summary>
	public void ClearRow(Index ball_index)
	{
		List<Bubble> rowBubbles = _grid.GetRowElements(ball_index);
		List<Index> toRemove = new List<Index>();
		toRemove.Add(ball_index);
		if (rowBubbles.Count > 0)
		{
			foreach (Bubble bubble in rowBubbles)
			{
				Index bubbleIndex = Misc.PositionToIndex(_boundRect, bubble.transform.position);
				toRemove.Add(bubbleIndex);
			}
		}
		RemoveBubbles(toRemove, RemoveType.ChainRemoval);
	}

	/// <summary>
	/// Removes the cell and every bubble that GetColomElements returns for it, each mapped back to
	/// an index from its position.
	/// </summary>
	public void ClearColumn(Index ball_index)
	{
		List<Bubble> columnBubbles = _grid.GetColomElements(ball_index);
		List<Index> toRemove = new List<Index>();
		toRemove.Add(ball_index);
		if (columnBubbles.Count > 0)
		{
			foreach (Bubble bubble in columnBubbles)
			{
				Index bubbleIndex = Misc.PositionToIndex(_boundRect, bubble.transform.position);
				toRemove.Add(bubbleIndex);
			}
		}
		RemoveBubbles(toRemove, RemoveType.ChainRemoval);
	}

	/// <summary>
	/// For each index, attaches a FallEffect, plays star effects tinted a fixed color, and then
	/// removes the cell from the grid. If a special-tagged bubble falls while
	/// is_specialball1_received is false, input is blocked, the fail prompt plays, and EndTheGame
	/// loads the lose scene 2.2 seconds later.
	/// </summary>
	private void RemoveBubbles(List<Index> bubbles, RemoveType type)
	{
		for (int i = 0; i < bubbles.Count; i++)
		{
			Color particleColor = new Color(0.2f, 0.188f, 0.619f, 1f);
			Bubble bubble = _grid.Get(bubbles[i]);
			if (type == RemoveType.UnlinkRemoval)
			{
				FallEffect fall = bubble.gameObject.AddComponent<FallEffect>();
				fall.gravity = 1500f;
				fall.initialAngle = 0f;
				fall.initialVelocity = 0f;
				fall.lowerLimit = _boundRect.bottom;
				if (!is_specialball1_received)
				{
					if (bubble.gameObject.tag == "special_1" || bubble.gameObject.tag == "special_2" || bubble.gameObject.tag == "special_3" || bubble.gameObject.tag == "special_4" || bubble.gameObject.tag == "special_5")
					{
						level_fail_anim = true;
						if (level_fail_anim)
						{
							isLevelFailed = true;
							level_fail_promt.animation.Play("levelfail_promt_anim");
							level_fail_anim = false;
						}
						StartCoroutine("EndTheGame", 2.2f);
					}
				}
			}
			else
			{
				FallEffect fall = bubble.gameObject.AddComponent<FallEffect>();
				fall.gravity = 1500f;
				if (!is_specialball1_received)
				{
					if (bubble.gameObject.tag == "special_1" || bubble.gameObject.tag == "special_2" || bubble.gameObject.tag == "special_3" || bubble.gameObject.tag == "special_4" || bubble.gameObject.tag == "special_5")
					{
						level_fail_anim = true;
						if (level_fail_anim)
						{
							isLevelFailed = true;
							level_fail_promt.animation.Play("levelfail_promt_anim");
							level_fail_anim = false;
						}
						StartCoroutine("EndTheGame", 2.2f);
					}
				}
				// Chain pieces fan out: the first leaves at 15°, the last at 165°, and the rest at
				// random angles between 15° and 175°, each with a speed of 100 to 200. A
				// single-element list uses 15°.
				if (i == 0)
				{
					fall.initialAngle = 15f;
				}
				else if (i == bubbles.Count - 1)
				{
					fall.initialAngle = 165f;
				}
				else
				{
					fall.initialAngle = UnityEngine.Random.Range(15f, 175f);
				}
				fall.initialVelocity = UnityEngine.Random.Range(100f, 200f);
				fall.lowerLimit = _boundRect.bottom;
			}
			// Reads the grid again for the effect position, so the Remove call must stay last in
			// the loop.
			Vector3 effectPosition = _grid.Get(bubbles[i]).transform.position - Vector3.forward * 4f;
			Instantiate(after_star_anim, effectPosition, Quaternion.identity);
			GameObject stars = (GameObject)Instantiate(star_anim, effectPosition, Quaternion.identity);
			foreach (ParticleSystem particles in stars.GetComponentsInChildren<ParticleSystem>())
			{
				particles.startColor = particleColor;
			}
			_grid.Remove(bubbles[i]);
		}
	}

	/// <summary>
	/// Breadth-first search from startIndex through neighbors of the shooter's type. Cells are
	/// marked when queued, so each cell enters the chain once, and the start cell is included; for
	/// example, landing next to two connected bubbles of the same type gives 3.
	/// </summary>
	private List<Index> GetChain(Index startIndex)
	{
		Bubble.Type type = _shooter.type;
		List<Index> chain = new List<Index>();
		ClearVisitedList();
		List<Index> queue = new List<Index>();
		queue.Add(startIndex);
		_visited[startIndex.row, startIndex.col] = true;
		while (queue.Count != 0)
		{
			Index current = queue[0];
			queue.RemoveAt(0);
			chain.Add(current);
			Index[] neighbours = Misc.GetNeighbours(current);
			foreach (Index neighbour in neighbours)
			{
				if (InNewChain(neighbour, type))
				{
					queue.Add(neighbour);
					_visited[neighbour.row, neighbour.col] = true;
				}
			}
		}
		return chain;
	}

	private void ClearVisitedList()
	{
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				_visited[row, col] = false;
			}
		}
	}

	/// <summary>
	/// Floods from every occupied cell of row 0 through occupied neighbors. Anything occupied but
	/// not reached is floating, and if row 0 is empty every bubble is returned.
	/// </summary>
	private List<Index> GetUnlinked()
	{
		List<Index> queue = new List<Index>();
		ClearVisitedList();
		for (int col = 0; col < G.cols; col++)
		{
			if (_grid.Get(0, col) != null)
			{
				queue.Add(new Index(0, col));
				_visited[0, col] = true;
			}
		}
		while (queue.Count != 0)
		{
			Index current = queue[0];
			queue.RemoveAt(0);
			Index[] neighbours = Misc.GetNeighbours(current);
			foreach (Index neighbour in neighbours)
			{
				if (IsIndexValid(neighbour) && !_visited[neighbour.row, neighbour.col] && _grid.Get(neighbour) != null)
				{
					queue.Add(neighbour);
					_visited[neighbour.row, neighbour.col] = true;
				}
			}
		}
		List<Index> unlinked = new List<Index>();
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				if (_grid.Get(row, col) != null && !_visited[row, col])
				{
					unlinked.Add(new Index(row, col));
				}
			}
		}
		return unlinked;
	}

	private bool IsIndexValid(Index index)
	{
		return index.row >= 0 && index.row < G.rows && index.col >= 0 && index.col < G.cols;
	}

	/// <summary>
	/// True for an in-range, unvisited, occupied cell of the given type. Type None never matches,
	/// so a None shooter forms no chain.
	/// </summary>
	private bool InNewChain(Index next, Bubble.Type type)
	{
		if (IsIndexValid(next) && !_visited[next.row, next.col] && _grid.Get(next) != null)
		{
			Bubble bubble = _grid.Get(next);
			if (type != Bubble.Type.None && bubble.type == type)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same offset as the local shooter slot in addCannonBallsParent; it is used as a world
	/// position at creation and then overwritten when the bubble is re-parented.
	/// </summary>
	private Vector3 GetShooterPosition()
	{
		return new Vector3(0f, 3.21f, 1.5f);
	}

	private Vector3 GetNextPosition()
	{
		return new Vector3(0f, 1.070378f, 1.5f);
	}

	/// <summary>
	/// Promotes the next bubble: a new shooter takes the next bubble's type, the next bubble is
	/// replaced with a random color, and both are parented to the cannon. An empty grid creates
	/// nothing, but _fired is cleared either way.
	/// </summary>
	public void LoadShooterBubble()
	{
		if (_grid && _grid.Count > 0)
		{
			if (_next == null)
			{
				_next = GetOneBubbleAtPosition(GetNextPosition(), Bubble.Type.None);
				_next.transform.parent = cannon.transform;
				_next.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
			}
			_shooter = GetOneBubbleAtPosition(GetShooterPosition(), _next.type);
			Destroy(_next.gameObject);
			_next = GetOneBubbleAtPosition(GetNextPosition(), Bubble.Type.None);
			addCannonBallsParent();
		}
		_fired = false;
	}

	/// <summary>
	/// Instantiates the ball prefab, picks a random color still in the grid when the type is None,
	/// tags Color6 and Color7 by scene, and sets the sprite and the type.
	/// </summary>
	private Bubble GetOneBubbleAtPosition(Vector3 position, Bubble.Type type = Bubble.Type.None)
	{
		GameObject bubbleObject = Instantiate(ball, position, Quaternion.identity) as GameObject;
		if (type == Bubble.Type.None)
		{
			type = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
		}
		// In scene n, Color6 is tagged special_n and Color7 special_n+1; for example, scene 3
		// gives special_3 and special_4.
		if (Application.loadedLevelName == "game play scene 1" && type == Bubble.Type.Color6)
		{
			bubbleObject.gameObject.tag = "special_1";
		}
		if (Application.loadedLevelName == "game play scene 1" && type == Bubble.Type.Color7)
		{
			bubbleObject.gameObject.tag = "special_2";
		}
		if (Application.loadedLevelName == "game play scene 2" && type == Bubble.Type.Color6)
		{
			bubbleObject.gameObject.tag = "special_2";
		}
		if (Application.loadedLevelName == "game play scene 2" && type == Bubble.Type.Color7)
		{
			bubbleObject.gameObject.tag = "special_3";
		}
		if (Application.loadedLevelName == "game play scene 3" && type == Bubble.Type.Color6)
		{
			bubbleObject.gameObject.tag = "special_3";
		}
		if (Application.loadedLevelName == "game play scene 3" && type == Bubble.Type.Color7)
		{
			bubbleObject.gameObject.tag = "special_4";
		}
		if (Application.loadedLevelName == "game play scene 4" && type == Bubble.Type.Color6)
		{
			bubbleObject.gameObject.tag = "special_4";
		}
		if (Application.loadedLevelName == "game play scene 4" && type == Bubble.Type.Color7)
		{
			bubbleObject.gameObject.tag = "special_5";
		}
		SpriteRenderer bubbleRenderer = bubbleObject.GetComponent<SpriteRenderer>();
		bubbleRenderer.sprite = getBubbleSprite(type);
		// Pending power-up flags change the new bubble's sprite but set the type on _shooter, and
		// the final line still gives the new bubble the requested type.
		if (checkbomb)
		{
			bubbleRenderer.sprite = getBubbleSprite(Bubble.Type.bomb);
			_shooter.type = Bubble.Type.bomb;
			checkbomb = false;
		}
		if (checkzapper)
		{
			bubbleRenderer.sprite = getBubbleSprite(Bubble.Type.zapper);
			_shooter.type = Bubble.Type.zapper;
			checkzapper = false;
		}
		if (checkvertical)
		{
			bubbleRenderer.sprite = getBubbleSprite(Bubble.Type.vertical);
			_shooter.type = Bubble.Type.vertical;
			checkvertical = false;
		}
		if (checkhorizon)
		{
			bubbleRenderer.sprite = getBubbleSprite(Bubble.Type.horizon);
			_shooter.type = Bubble.Type.horizon;
			checkhorizon = false;
		}
		Bubble bubble = bubbleObject.GetComponent<Bubble>();
		bubble.type = type;
		return bubble;
	}

	/// <summary>
	/// Advances one step, bounces off the side walls by clamping inside and flipping dx, and
	/// decides whether to park: at the ceiling, or within the scaled diameter of any grid bubble.
	/// When parking on an occupied cell, it backs off along the path until clear or back at the
	/// start, then snaps to that cell's center.
	/// </summary>
	private ParkingStateInfo IsFinalParkingIndex(float speed, float epsilon, float x, float y, float dx, float dy, bool playSound = false)
	{
		shouldPark = false;
		float startX = x;
		float startY = y;
		x += dx * speed;
		y += dy * speed;
		// For example, with the left edge at L, a step to L - 5 puts x at L + radius and reverses
		// dx; the right wall only triggers 28.4 units beyond the edge.
		if (x < _boundRect.left)
		{
			x = _boundRect.left + G.radius;
			dx *= -1f;
			if (playSound)
			{
				Singleton<AudioManager>.Instance.Play(reboundClip);
			}
		}
		if (x > _boundRect.right + 28.4f)
		{
			x = _boundRect.right - G.radius;
			dx *= -1f;
			if (playSound)
			{
				Singleton<AudioManager>.Instance.Play(reboundClip);
			}
		}
		if (y > _boundRect.top - G.radius)
		{
			y = _boundRect.top - G.radius;
			shouldPark = true;
		}
		if (!shouldPark && IsCollidingOthers(new Vector3(x, y), epsilon))
		{
			Debug.Log("Parking Point" + x + " : " + y);
			shouldPark = true;
		}
		if (shouldPark)
		{
			Index index = Misc.PositionToIndex(_boundRect, new Vector3(x, y));
			// A row equal to G.rows lies below the grid, so the level is lost right away.
			if (index.row + _compressorLevel == G.rows)
			{
				loseCallback();
				return new ParkingStateInfo(shouldPark, x, y, dx, dy);
			}
			if (_grid.Get(index) != null)
			{
				// Steps back by twice the direction each pass until the point no longer collides
				// or is back at the step's start.
				while (!Mathf.Approximately(x, startX) || !Mathf.Approximately(y, startY))
				{
					x -= dx * 2f;
					y -= dy * 2f;
					if (!IsCollidingOthers(new Vector3(x, y), epsilon))
					{
						break;
					}
				}
				index = Misc.PositionToIndex(_boundRect, new Vector3(x, y));
				// Returns the cell center as the park point; ParkBubble derives the same index
				// from it again.
				Vector3 snapped = Misc.IndexToPosition(_boundRect, index, -1f);
				x = snapped.x;
				y = snapped.y;
			}
		}
		Debug.Log("Angle : " + dx + " : " + dy);
		return new ParkingStateInfo(shouldPark, x, y, dx, dy);
	}

	/// <summary>
	/// Recursive preview using the same step rules with step 5 and the full diameter as collision
	/// range. It appends one ArrowPoint per step until the path parks, and always returns true; a
	/// 600-unit path recurses about 120 levels deep.
	/// </summary>
	private bool ArrowEndPoint(float x, float y, float dx, float dy)
	{
		ArrowPoint point = new ArrowPoint();
		shouldPark = false;
		x += dx * speed;
		y += dy * speed;
		if (x < _boundRect.left)
		{
			x = _boundRect.left + G.radius;
			dx *= -1f;
			angleMultiplier *= -1f;
		}
		if (x > _boundRect.right + 28.4f)
		{
			x = _boundRect.right - G.radius;
			dx *= -1f;
			angleMultiplier *= -1f;
		}
		if (y > _boundRect.top - G.radius)
		{
			y = _boundRect.top - G.radius;
			shouldPark = true;
		}
		if (!shouldPark && IsCollidingOthers(new Vector3(x, y), 1f))
		{
			shouldPark = true;
		}
		point.x = x;
		point.y = y;
		point.xAngle = dx;
		point.yAngle = dy;
		// The cannon's current rotation, sign-flipped after each bounce, becomes the arrow
		// sprite's z angle.
		point.zAngle = cannon.transform.eulerAngles.z * angleMultiplier;
		arrowPoints.Add(point);
		if (!shouldPark)
		{
			return ArrowEndPoint(x, y, dx, dy);
		}
		return true;
	}

	/// <summary>
	/// Squared distance against the squared scaled diameter avoids a square root. With radius 31
	/// and epsilon 0.82 the threshold is 50.84² ≈ 2584.7.
	/// </summary>
	private bool IsCloseEnough(Vector3 pos1, Vector3 pos2, float collisionEpsilon)
	{
		float deltaX = pos1.x - pos2.x;
		float deltaY = pos1.y - pos2.y;
		return deltaX * deltaX + deltaY * deltaY <= 2f * G.radius * collisionEpsilon * (2f * G.radius * collisionEpsilon);
	}

	public void HandleTouchBegan(Finger f)
	{
		HandleTouchMoved(f);
	}

	/// <summary>
	/// Aims from the cannon toward the touch. A touch below the cannon keeps the previous angle but
	/// still refreshes the direction and turns on the preview. The angle is clamped to [min, 180 -
	/// min], and the cannon turns by angle - 90, so a touch up and to the left at 135° turns it by
	/// 45°.
	/// </summary>
	public void HandleTouchMoved(Finger f)
	{
		Vector3 touchPosition = Camera.main.ScreenToWorldPoint(new Vector3(f.x, f.y));
		Vector3 cannonPosition = cannon.transform.position;
		if (touchPosition.y >= cannonPosition.y)
		{
			_shootingAngle = Mathf.Rad2Deg * Mathf.Atan2(touchPosition.y - cannonPosition.y, touchPosition.x - cannonPosition.x);
			_shootingAngle = Mathf.Clamp(_shootingAngle, 0f + G.shootingMinAngle, 180f - G.shootingMinAngle);
			cannon.transform.rotation = Quaternion.Euler(0f, 0f, _shootingAngle - 90f);
		}
		_dx = Mathf.Cos(_shootingAngle * Mathf.Deg2Rad);
		_dy = Mathf.Sin(_shootingAngle * Mathf.Deg2Rad);
		drawLine = true;
	}

	/// <summary>
	/// A canceled touch changes nothing; the preview stays until a shot or a touch outside the play
	/// area.
	/// </summary>
	public void HandleTouchCanceled(Finger f)
	{
	}

	/// <summary>
	/// Releasing the touch fires unless pauseme.hold_fire is set, in which case the aim stays
	/// loaded.
	/// </summary>
	public void HandleTouchEnded(Finger f)
	{
		if (!pauseme.hold_fire)
		{
			StartFire();
		}
	}

	/// <summary>
	/// Three or more connected cells of the same type score 30 each and are removed with the chain
	/// spray, so a chain of 4 adds 120; shorter chains only play the stick sound.
	/// </summary>
	private void OnChain(Index index)
	{
		List<Index> chain = GetChain(index);
		if (chain.Count >= 3)
		{
			score += chain.Count * 30;
			score_value.GetComponent<TextMesh>().text = score.ToString();
			RemoveBubbles(chain, RemoveType.ChainRemoval);
			Singleton<AudioManager>.Instance.Play(destroyGroupClip);
		}
		else
		{
			Singleton<AudioManager>.Instance.Play(stickClip);
		}
	}

	/// <summary>
	/// The index argument is not used; GetUnlinked scans the whole grid.
	/// </summary>
	private void OnUnlink(Index index)
	{
		List<Index> unlinked = GetUnlinked();
		RemoveBubbles(unlinked, RemoveType.UnlinkRemoval);
	}

	/// <summary>
	/// Win needs at least the goal counts for the current level. An empty grid skips all checks.
	/// </summary>
	private void WinOrLose()
	{
		if (_grid.Count == 0)
		{
			return;
		}
		if (levelcount == 4 && choco_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 5 && choco_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 6 && choco_ball_count >= 2 && pearl_ball_count >= 2)
		{
			winCallback();
			return;
		}
		if (levelcount == 7 && choco_ball_count >= 3 && pearl_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 8 && choco_ball_count >= 4 && pearl_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 9 && pearl_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 10 && pearl_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 11 && pearl_ball_count >= 2 && pizza_ball_count >= 2)
		{
			winCallback();
			return;
		}
		if (levelcount == 12 && pearl_ball_count >= 3 && pizza_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 13 && pearl_ball_count >= 4 && pizza_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 14 && pizza_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 15 && pizza_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 16 && pizza_ball_count >= 2 && star_ball_count >= 2)
		{
			winCallback();
			return;
		}
		if (levelcount == 17 && pizza_ball_count >= 3 && star_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 18 && pizza_ball_count >= 4 && star_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 19 && star_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 20 && star_ball_count >= 4)
		{
			winCallback();
			return;
		}
		if (levelcount == 21 && star_ball_count >= 2 && straberry_ball_count >= 2)
		{
			winCallback();
			return;
		}
		if (levelcount == 22 && star_ball_count >= 3 && straberry_ball_count >= 3)
		{
			winCallback();
			return;
		}
		if (levelcount == 23 && star_ball_count >= 4 && straberry_ball_count >= 4)
		{
			winCallback();
			return;
		}
		// Reached only when no goal matched, including at levels 24 and 80; the level is lost once
		// the lowest occupied row index reaches G.rows.
		if (_grid.MaxRow + _compressorLevel >= G.rows)
		{
			loseCallback();
		}
	}

	private void winCallback()
	{
		if (game_start_anim)
		{
			Instantiate(level_win_anim, new Vector3(16f, 24.26f, 1.5f), Quaternion.identity);
			Instantiate(level_win_final_anim, new Vector3(16f, 24.26f, 1.5f), Quaternion.identity);
			game_start_anim = false;
			// Scene 5 loads after 2.8 seconds once the shot bonus is added to coins.
			StartCoroutine("waitme", 2.8f);
		}
	}

	/// <summary>
	/// Unloads unused assets and loads scene 6. Several checks can call it in the same frame.
	/// </summary>
	private void loseCallback()
	{
		Resources.UnloadUnusedAssets();
		Application.LoadLevel(6);
	}

	/// <summary>
	/// Rebinds _bubble_1 to _bubble_5 to the current scene's set on every call, then maps the type
	/// to a sprite. Zapper picks a random grid color, stores it in zappertype for Zapperpower, and
	/// returns the matching zapper sprite; types without a case, such as None, return null.
	/// </summary>
	public Sprite getBubbleSprite(Bubble.Type type)
	{
		if (Application.loadedLevelName == "game play scene 1")
		{
			_bubble_1 = ball1;
			_bubble_2 = ball2;
			_bubble_3 = ball3;
			_bubble_4 = ball4;
			_bubble_5 = ball5;
		}
		if (Application.loadedLevelName == "game play scene 2")
		{
			_bubble_1 = ball6;
			_bubble_2 = ball7;
			_bubble_3 = ball8;
			_bubble_4 = ball9;
			_bubble_5 = ball10;
		}
		if (Application.loadedLevelName == "game play scene 3")
		{
			_bubble_1 = ball11;
			_bubble_2 = ball12;
			_bubble_3 = ball13;
			_bubble_4 = ball14;
			_bubble_5 = ball15;
		}
		if (Application.loadedLevelName == "game play scene 4")
		{
			_bubble_1 = ball16;
			_bubble_2 = ball17;
			_bubble_3 = ball18;
			_bubble_4 = ball19;
			_bubble_5 = ball20;
		}
		switch (type)
		{
		case Bubble.Type.Color1:
			return _bubble_1;
		case Bubble.Type.Color2:
			return _bubble_2;
		case Bubble.Type.Color3:
			return _bubble_3;
		case Bubble.Type.Color4:
			return _bubble_4;
		case Bubble.Type.Color5:
			return _bubble_5;
		case Bubble.Type.Color6:
			return _bubble_6;
		case Bubble.Type.Color7:
			return _bubble_7;
		case Bubble.Type.Color8:
			return _bubble_8;
		case Bubble.Type.bomb:
			return _bubble_9;
		case Bubble.Type.horizon:
			return _bubble_10;
		case Bubble.Type.vertical:
			return _bubble_11;
		case Bubble.Type.zapper:
		{
			Bubble.Type zapColor = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
			switch (zapColor)
			{
			case Bubble.Type.Color1:
				zappertype = Bubble.Type.Color1;
				return zapper1;
			case Bubble.Type.Color2:
				zappertype = Bubble.Type.Color2;
				return zapper2;
			case Bubble.Type.Color3:
				zappertype = Bubble.Type.Color3;
				return zapper3;
			case Bubble.Type.Color4:
				zappertype = Bubble.Type.Color4;
				return zapper4;
			case Bubble.Type.Color5:
				zappertype = Bubble.Type.Color5;
				return zapper5;
			case Bubble.Type.Color6:
				zappertype = Bubble.Type.Color6;
				return zapper6;
			case Bubble.Type.Color7:
				zappertype = Bubble.Type.Color7;
				return zapper7;
			case Bubble.Type.Color8:
				zappertype = Bubble.Type.Color8;
				return zapper8;
			}
			break;
		}
		}
		return null;
	}

	/// <summary>
	/// After the delay, adds the shot bonus to the stored coins and loads scene 5.
	/// </summary>
	private IEnumerator waitme(float time)
	{
		yield return new WaitForSeconds(time);
		Resources.UnloadUnusedAssets();
		coin_value += bonus_value;
		LockUnlockManager.Set_coin_value(coin_value);
		Resources.UnloadUnusedAssets();
		Application.LoadLevel(5);
	}

	/// <summary>
	/// After the delay, clears _fired so that Update stops moving the shooter.
	/// </summary>
	private IEnumerator waitforfire(float timer)
	{
		yield return new WaitForSeconds(timer);
		_fired = false;
	}

	/// <summary>
	/// After the delay, switches the cannon sprite to id 3 and shows the character's hand.
	/// </summary>
	private IEnumerator character_Stand(float time)
	{
		yield return new WaitForSeconds(time);
		cannon.GetComponent<tk2dSprite>().spriteId = 3;
		character_hand.SetActive(true);
	}

	/// <summary>
	/// Ends the stopper: restores the saved level, restarts the character animation, and makes the
	/// stopper usable again.
	/// </summary>
	private IEnumerator waitforme(float time)
	{
		yield return new WaitForSeconds(time);
		levelcount = stoppedLevel;
		negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = true;
		check_time = 1;
	}

	/// <summary>
	/// Finds the bubble tagged "shotter" and removes its Rigidbody and BoxCollider.
	/// </summary>
	private IEnumerator Destroyrigidbody(float time)
	{
		yield return new WaitForSeconds(time);
		GameObject shot = GameObject.FindWithTag("shotter");
		Destroy(shot.GetComponent<Rigidbody>());
		Destroy(shot.gameObject.GetComponent<BoxCollider>());
	}

	/// <summary>
	/// Clears isLevelFailed before loading the lose scene, so the static-free instance state is not
	/// left blocking input.
	/// </summary>
	private IEnumerator EndTheGame(float time)
	{
		yield return new WaitForSeconds(time);
		isLevelFailed = false;
		loseCallback();
	}

	/// <summary>
	/// Raises the achievement banner that an achievement threshold dropped 2 seconds earlier.
	/// </summary>
	private IEnumerator play_up_anim(float time)
	{
		yield return new WaitForSeconds(time);
		achivement_notificetion.animation.Play("achieve_up");
	}
}
