/*
 * Shows a 5×5 grid of 25 level buttons, each with a lock state stored in PlayerPrefs under keys
 * "level661" to "level6625". Start first promotes stored states so the slot after each finished
 * one opens. It then computes the grid layout from the screen size and picks each button's style
 * once. OnGUI redraws the grid every GUI event, and a click on an open slot stores its number in
 * "curren66" and loads the "Map66" scene. Escape or the back button returns to the "level" scene.
 */
using UnityEngine;

public class Level66 : MonoBehaviour
{
	private void Start()
	{
		// Writes the "show" key to 0 each time this scene starts.
		PlayerPrefs.SetInt("show", 0);
		// Seeds a state-1 entry at index 0 so the loop below treats the first level as if its
		// predecessor were done; a missing "level661" (read as 0) therefore becomes 2 and is
		// always selectable.
		PlayerPrefs.SetInt("level660", 1);
		// Single ascending pass: a key becomes 2 only when the one before it is exactly 1 and it
		// is still 0. Because 2 is not 1, promotion does not chain, so only the slot right after a
		// run of 1s opens. Example: levels 1, 2, 3 stored as 1, 1, 0 leave level663 = 2 and
		// level664 untouched.
		for (int i = 0; i <= 25; i++)
		{
			if (PlayerPrefs.GetInt("level66" + i) == 1 && PlayerPrefs.GetInt("level66" + (i + 1)) == 0)
			{
				PlayerPrefs.SetInt("level66" + (i + 1), 2);
			}
		}
		// Screen sizes are ints, so every division here truncates before the result is stored as
		// float. x is the left edge of a button of width r (width/8) centred horizontally, since
		// width/16 is half of r. Example at 800×480: x = 400 − 50 = 350, y = 240 − 50 + 28 = 218,
		// r = 100, c = 114.
		this.x = Screen.width / 2 - Screen.width / 16;
		this.y = Screen.height / 2 - Screen.width / 16 + Screen.height / 17;
		// r is the button width and the horizontal step unit. c (width/7) is used both as button
		// height and vertical step, so the whole layout scales from screen width, with only y
		// depending on height.
		this.r = Screen.width / 8;
		this.c = Screen.width / 7;
		// Must run after the promotion loop so slots opened just above already get their "a"
		// style.
		this.setStart();
	}

	/// <summary>
	/// GetKey is true on every frame the key is held, so the load is requested from each such frame
	/// until the scene changes.
	/// </summary>
	private void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("level");
		}
	}

	/// <summary>
	/// Runs for each GUI event, possibly several times per frame. The background is drawn first
	/// because later GUI calls paint over earlier ones.
	/// </summary>
	private void OnGUI()
	{
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.Texture);
		// Title image three button-widths (3c) wide, placed above the top row at about y − 4.25c.
		GUI.DrawTexture(new Rect(this.x - 1.5f * this.r, this.y - 4.35f * this.c + this.c * 0.1f, 3f * this.c, 0.7f * this.c), this.Texturelevel);
		// GUI.Button is called before the PlayerPrefs check, so a locked slot is still drawn with
		// its style, but its click is ignored while its stored state is 0. Columns sit at x +
		// k·1.5r for k = −2…2, and rows at y + m·1.5c for m = −2…2, so a gap of half a button
		// separates neighbours. This call is the centre cell of the middle row, level 13.
		if (GUI.Button(new Rect(this.x, this.y, this.r, this.c), string.Empty, this.Button13) && PlayerPrefs.GetInt("level6613") != 0)
		{
			PlayerPrefs.SetInt("curren66", 13);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 1.5f * this.r, this.y, this.r, this.c), string.Empty, this.Button14) && PlayerPrefs.GetInt("level6614") != 0)
		{
			PlayerPrefs.SetInt("curren66", 14);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 3f * this.r, this.y, this.r, this.c), string.Empty, this.Button15) && PlayerPrefs.GetInt("level6615") != 0)
		{
			PlayerPrefs.SetInt("curren66", 15);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 1.5f * this.r, this.y, this.r, this.c), string.Empty, this.Button12) && PlayerPrefs.GetInt("level6612") != 0)
		{
			PlayerPrefs.SetInt("curren66", 12);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 3f * this.r, this.y, this.r, this.c), string.Empty, this.Button11) && PlayerPrefs.GetInt("level6611") != 0)
		{
			PlayerPrefs.SetInt("curren66", 11);
			Application.LoadLevel("Map66");
		}
		// Row at y − 1.5c holds levels 6 to 10, left to right from x − 3r.
		if (GUI.Button(new Rect(this.x, this.y - 1.5f * this.c, this.r, this.c), string.Empty, this.Button8) && PlayerPrefs.GetInt("level668") != 0)
		{
			PlayerPrefs.SetInt("curren66", 8);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 1.5f * this.r, this.y - 1.5f * this.c, this.r, this.c), string.Empty, this.Button9) && PlayerPrefs.GetInt("level669") != 0)
		{
			PlayerPrefs.SetInt("curren66", 9);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 3f * this.r, this.y - 1.5f * this.c, this.r, this.c), string.Empty, this.Button10) && PlayerPrefs.GetInt("level6610") != 0)
		{
			PlayerPrefs.SetInt("curren66", 10);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 1.5f * this.r, this.y - 1.5f * this.c, this.r, this.c), string.Empty, this.Button7) && PlayerPrefs.GetInt("level667") != 0)
		{
			PlayerPrefs.SetInt("curren66", 7);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 3f * this.r, this.y - 1.5f * this.c, this.r, this.c), string.Empty, this.Button6) && PlayerPrefs.GetInt("level666") != 0)
		{
			PlayerPrefs.SetInt("curren66", 6);
			Application.LoadLevel("Map66");
		}
		// Top row at y − 3c holds levels 1 to 5, left to right.
		if (GUI.Button(new Rect(this.x, this.y - 3f * this.c, this.r, this.c), string.Empty, this.Button3) && PlayerPrefs.GetInt("level663") != 0)
		{
			PlayerPrefs.SetInt("curren66", 3);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 1.5f * this.r, this.y - 3f * this.c, this.r, this.c), string.Empty, this.Button4) && PlayerPrefs.GetInt("level664") != 0)
		{
			PlayerPrefs.SetInt("curren66", 4);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 3f * this.r, this.y - 3f * this.c, this.r, this.c), string.Empty, this.Button5) && PlayerPrefs.GetInt("level665") != 0)
		{
			PlayerPrefs.SetInt("curren66", 5);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 1.5f * this.r, this.y - 3f * this.c, this.r, this.c), string.Empty, this.Button2) && PlayerPrefs.GetInt("level662") != 0)
		{
			PlayerPrefs.SetInt("curren66", 2);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 3f * this.r, this.y - 3f * this.c, this.r, this.c), string.Empty, this.Button1) && PlayerPrefs.GetInt("level661") != 0)
		{
			// Logs the stored state of level 1 before selecting it.
			Debug.Log(PlayerPrefs.GetInt("level661"));
			PlayerPrefs.SetInt("curren66", 1);
			Application.LoadLevel("Map66");
		}
		// The back button is square, 1.1c on each side, near the top-left corner above level 1. It
		// needs no unlock check.
		if (GUI.Button(new Rect(this.x - 3f * this.r + 0.1f * this.c, this.y - 4.3f * this.c - 0.1f * this.c, this.c * 1.1f, this.c * 1.1f), string.Empty, this.ButtonBack))
		{
			Application.LoadLevel("level");
		}
		// Row at y + 1.5c holds levels 16 to 20.
		if (GUI.Button(new Rect(this.x, this.y + 1.5f * this.c, this.r, this.c), string.Empty, this.Button18) && PlayerPrefs.GetInt("level6618") != 0)
		{
			PlayerPrefs.SetInt("curren66", 18);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 1.5f * this.r, this.y + 1.5f * this.c, this.r, this.c), string.Empty, this.Button19) && PlayerPrefs.GetInt("level6619") != 0)
		{
			PlayerPrefs.SetInt("curren66", 19);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 3f * this.r, this.y + 1.5f * this.c, this.r, this.c), string.Empty, this.Button20) && PlayerPrefs.GetInt("level6620") != 0)
		{
			PlayerPrefs.SetInt("curren66", 20);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 1.5f * this.r, this.y + 1.5f * this.c, this.r, this.c), string.Empty, this.Button17) && PlayerPrefs.GetInt("level6617") != 0)
		{
			PlayerPrefs.SetInt("curren66", 17);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 3f * this.r, this.y + 1.5f * this.c, this.r, this.c), string.Empty, this.Button16) && PlayerPrefs.GetInt("level6616") != 0)
		{
			PlayerPrefs.SetInt("curren66", 16);
			Application.LoadLevel("Map66");
		}
		// Bottom row at y + 3c holds levels 21 to 25.
		if (GUI.Button(new Rect(this.x, this.y + 3f * this.c, this.r, this.c), string.Empty, this.Button23) && PlayerPrefs.GetInt("level6623") != 0)
		{
			PlayerPrefs.SetInt("curren66", 23);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 1.5f * this.r, this.y + 3f * this.c, this.r, this.c), string.Empty, this.Button24) && PlayerPrefs.GetInt("level6624") != 0)
		{
			PlayerPrefs.SetInt("curren66", 24);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x + 3f * this.r, this.y + 3f * this.c, this.r, this.c), string.Empty, this.Button25) && PlayerPrefs.GetInt("level6625") != 0)
		{
			PlayerPrefs.SetInt("curren66", 25);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 1.5f * this.r, this.y + 3f * this.c, this.r, this.c), string.Empty, this.Button22) && PlayerPrefs.GetInt("level6622") != 0)
		{
			PlayerPrefs.SetInt("curren66", 22);
			Application.LoadLevel("Map66");
		}
		if (GUI.Button(new Rect(this.x - 3f * this.r, this.y + 3f * this.c, this.r, this.c), string.Empty, this.Button21) && PlayerPrefs.GetInt("level6621") != 0)
		{
			PlayerPrefs.SetInt("curren66", 21);
			Application.LoadLevel("Map66");
		}
	}

	/// <summary>
	/// Maps each stored state to a style: 1 gives the "b" variant, 2 gives the "a" variant, and any
	/// other value, including a missing key read as 0, gives ButtonLock. It runs only from Start,
	/// so a state changed while this scene is open is not shown until the scene reloads. A stored
	/// value such as 3 would show the lock style yet still pass OnGUI's non-zero click check.
	/// </summary>
	private void setStart()
	{
		if (PlayerPrefs.GetInt("level661") == 1)
		{
			this.Button1 = this.Button1b;
		}
		else if (PlayerPrefs.GetInt("level661") == 2)
		{
			this.Button1 = this.Button1a;
		}
		else
		{
			this.Button1 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level662") == 1)
		{
			this.Button2 = this.Button2b;
		}
		else if (PlayerPrefs.GetInt("level662") == 2)
		{
			this.Button2 = this.Button2a;
		}
		else
		{
			this.Button2 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level663") == 1)
		{
			this.Button3 = this.Button3b;
		}
		else if (PlayerPrefs.GetInt("level663") == 2)
		{
			this.Button3 = this.Button3a;
		}
		else
		{
			this.Button3 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level664") == 1)
		{
			this.Button4 = this.Button4b;
		}
		else if (PlayerPrefs.GetInt("level664") == 2)
		{
			this.Button4 = this.Button4a;
		}
		else
		{
			this.Button4 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level665") == 1)
		{
			this.Button5 = this.Button5b;
		}
		else if (PlayerPrefs.GetInt("level665") == 2)
		{
			this.Button5 = this.Button5a;
		}
		else
		{
			this.Button5 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level666") == 1)
		{
			this.Button6 = this.Button6b;
		}
		else if (PlayerPrefs.GetInt("level666") == 2)
		{
			this.Button6 = this.Button6a;
		}
		else
		{
			this.Button6 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level667") == 1)
		{
			this.Button7 = this.Button7b;
		}
		else if (PlayerPrefs.GetInt("level667") == 2)
		{
			this.Button7 = this.Button7a;
		}
		else
		{
			this.Button7 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level668") == 1)
		{
			this.Button8 = this.Button8b;
		}
		else if (PlayerPrefs.GetInt("level668") == 2)
		{
			this.Button8 = this.Button8a;
		}
		else
		{
			this.Button8 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level669") == 1)
		{
			this.Button9 = this.Button9b;
		}
		else if (PlayerPrefs.GetInt("level669") == 2)
		{
			this.Button9 = this.Button9a;
		}
		else
		{
			this.Button9 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6610") == 1)
		{
			this.Button10 = this.Button10b;
		}
		else if (PlayerPrefs.GetInt("level6610") == 2)
		{
			this.Button10 = this.Button10a;
		}
		else
		{
			this.Button10 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6611") == 1)
		{
			this.Button11 = this.Button11b;
		}
		else if (PlayerPrefs.GetInt("level6611") == 2)
		{
			this.Button11 = this.Button11a;
		}
		else
		{
			this.Button11 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6612") == 1)
		{
			this.Button12 = this.Button12b;
		}
		else if (PlayerPrefs.GetInt("level6612") == 2)
		{
			this.Button12 = this.Button12a;
		}
		else
		{
			this.Button12 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6613") == 1)
		{
			this.Button13 = this.Button13b;
		}
		else if (PlayerPrefs.GetInt("level6613") == 2)
		{
			this.Button13 = this.Button13a;
		}
		else
		{
			this.Button13 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6614") == 1)
		{
			this.Button14 = this.Button14b;
		}
		else if (PlayerPrefs.GetInt("level6614") == 2)
		{
			this.Button14 = this.Button14a;
		}
		else
		{
			this.Button14 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6615") == 1)
		{
			this.Button15 = this.Button15b;
		}
		else if (PlayerPrefs.GetInt("level6615") == 2)
		{
			this.Button15 = this.Button15a;
		}
		else
		{
			this.Button15 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6616") == 1)
		{
			this.Button16 = this.Button16b;
		}
		else if (PlayerPrefs.GetInt("level6616") == 2)
		{
			this.Button16 = this.Button16a;
		}
		else
		{
			this.Button16 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6617") == 1)
		{
			this.Button17 = this.Button17b;
		}
		else if (PlayerPrefs.GetInt("level6617") == 2)
		{
			this.Button17 = this.Button17a;
		}
		else
		{
			this.Button17 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6618") == 1)
		{
			this.Button18 = this.Button18b;
		}
		else if (PlayerPrefs.GetInt("level6618") == 2)
		{
			this.Button18 = this.Button18a;
		}
		else
		{
			this.Button18 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6619") == 1)
		{
			this.Button19 = this.Button19b;
		}
		else if (PlayerPrefs.GetInt("level6619") == 2)
		{
			this.Button19 = this.Button19a;
		}
		else
		{
			this.Button19 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6620") == 1)
		{
			this.Button20 = this.Button20b;
		}
		else if (PlayerPrefs.GetInt("level6620") == 2)
		{
			this.Button20 = this.Button20a;
		}
		else
		{
			this.Button20 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6621") == 1)
		{
			this.Button21 = this.Button21b;
		}
		else if (PlayerPrefs.GetInt("level6621") == 2)
		{
			this.Button21 = this.Button21a;
		}
		else
		{
			this.Button21 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6622") == 1)
		{
			this.Button22 = this.Button22b;
		}
		else if (PlayerPrefs.GetInt("level6622") == 2)
		{
			this.Button22 = this.Button22a;
		}
		else
		{
			this.Button22 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6623") == 1)
		{
			this.Button23 = this.Button23b;
		}
		else if (PlayerPrefs.GetInt("level6623") == 2)
		{
			this.Button23 = this.Button23a;
		}
		else
		{
			this.Button23 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6624") == 1)
		{
			this.Button24 = this.Button24b;
		}
		else if (PlayerPrefs.GetInt("level6624") == 2)
		{
			this.Button24 = this.Button24a;
		}
		else
		{
			this.Button24 = this.ButtonLock;
		}
		if (PlayerPrefs.GetInt("level6625") == 1)
		{
			this.Button25 = this.Button25b;
		}
		else if (PlayerPrefs.GetInt("level6625") == 2)
		{
			this.Button25 = this.Button25a;
		}
		else
		{
			this.Button25 = this.ButtonLock;
		}
	}

	/// <summary>
	/// Button1 to Button25 are the styles OnGUI actually draws. setStart overwrites each of them
	/// with one of the a, b or lock styles below, so values assigned to these fields beforehand do
	/// not survive Start.
	/// </summary>
	public GUIStyle Button1;

	public GUIStyle Button2;

	public GUIStyle Button3;

	public GUIStyle Button4;

	public GUIStyle Button5;

	public GUIStyle Button6;

	public GUIStyle Button7;

	public GUIStyle Button8;

	public GUIStyle Button9;

	public GUIStyle Button10;

	public GUIStyle Button11;

	public GUIStyle Button12;

	public GUIStyle Button13;

	public GUIStyle Button14;

	public GUIStyle Button15;

	public GUIStyle Button16;

	public GUIStyle Button17;

	public GUIStyle Button18;

	public GUIStyle Button19;

	public GUIStyle Button20;

	public GUIStyle Button21;

	public GUIStyle Button22;

	public GUIStyle Button23;

	public GUIStyle Button24;

	public GUIStyle Button25;

	/// <summary>
	/// Styles shown for slots whose stored state is 2.
	/// </summary>
	public GUIStyle Button1a;

	public GUIStyle Button2a;

	public GUIStyle Button3a;

	public GUIStyle Button4a;

	public GUIStyle Button5a;

	public GUIStyle Button6a;

	public GUIStyle Button7a;

	public GUIStyle Button8a;

	public GUIStyle Button9a;

	public GUIStyle Button10a;

	public GUIStyle Button11a;

	public GUIStyle Button12a;

	public GUIStyle Button13a;

	public GUIStyle Button14a;

	public GUIStyle Button15a;

	public GUIStyle Button16a;

	public GUIStyle Button17a;

	public GUIStyle Button18a;

	public GUIStyle Button19a;

	public GUIStyle Button20a;

	public GUIStyle Button21a;

	public GUIStyle Button22a;

	public GUIStyle Button23a;

	public GUIStyle Button24a;

	public GUIStyle Button25a;

	/// <summary>
	/// Styles shown for slots whose stored state is 1.
	/// </summary>
	public GUIStyle Button1b;

	public GUIStyle Button2b;

	public GUIStyle Button3b;

	public GUIStyle Button4b;

	public GUIStyle Button5b;

	public GUIStyle Button6b;

	public GUIStyle Button7b;

	public GUIStyle Button8b;

	public GUIStyle Button9b;

	public GUIStyle Button10b;

	public GUIStyle Button11b;

	public GUIStyle Button12b;

	public GUIStyle Button13b;

	public GUIStyle Button14b;

	public GUIStyle Button15b;

	public GUIStyle Button16b;

	public GUIStyle Button17b;

	public GUIStyle Button18b;

	public GUIStyle Button19b;

	public GUIStyle Button20b;

	public GUIStyle Button21b;

	public GUIStyle Button22b;

	public GUIStyle Button23b;

	public GUIStyle Button24b;

	public GUIStyle Button25b;

	/// <summary>
	/// Shared style for every slot whose state is neither 1 nor 2.
	/// </summary>
	public GUIStyle ButtonLock;

	public GUIStyle ButtonOK;

	public GUIStyle ButtonReady;

	public GUIStyle ButtonBack;

	/// <summary>
	/// Background stretched over the whole screen each OnGUI pass.
	/// </summary>
	public Texture Texture;

	/// <summary>
	/// Title image drawn above the grid.
	/// </summary>
	public Texture Texturelevel;

	/// <summary>
	/// Left edge of the centre column, in GUI pixels.
	/// </summary>
	private float x;

	/// <summary>
	/// Top edge of the middle row. It is raised by width/16 and lowered by height/17, so the grid
	/// sits slightly below the vertical centre.
	/// </summary>
	private float y;

	/// <summary>
	/// Button height and vertical spacing unit (width/7).
	/// </summary>
	private float c;

	/// <summary>
	/// Button width and horizontal spacing unit (width/8).
	/// </summary>
	private float r;
}
