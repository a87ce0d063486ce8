/*
 * Runs one level of a 6×6 path puzzle: the player drags a single line from the first numbered cell
 * through every open cell, reaching the eight numbered cells in order and ending on the last one.
 * At startup Lmap builds an 8×8 grid with a one-cell border and picks or reloads one of nine
 * hard-coded solution routes, which converWay flattens into WayOne. setpoint then chooses eight
 * numbered cells along that route, setMap1 spawns the number and wall sprites, and ramdomMAP
 * spawns the tiles. Update turns pointer positions into grid cells, extends or retracts listPoint
 * and Map, counts down the timer and loads the Win or lost scene, while OnGUI draws the line,
 * timer and buttons. Road and points are kept in PlayerPrefs under keys built from the level
 * number curren66, so reopening or resetting a level rebuilds the same puzzle.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Expects a Camera and at least three AudioSource components on the same GameObject, plus
/// Resources assets: the item prefab, sprites item0 to item8 and item99, and the road textures,
/// since Awake, Start and addItem look them up there.
/// </summary>
public class MAP66 : MonoBehaviour {
	private Object prefab_FlowNumber;
	/// <summary>
	/// Grid size including a one-cell border; only rows and columns 1 to 6 are playable, so the
	/// interior has 36 cells. Lmap overwrites both from its arguments.
	/// </summary>
	int ROW = 8;
	int COL = 8;
	/// <summary>
	/// Cell state indexed [row][col]: -1 is free, 1 is taken by the player's line or by a wall.
	/// checkWin treats any -1 inside the border as an unfilled cell.
	/// </summary>
	public int[][] Map;
	/// <summary>
	/// World-space centre of each cell at z 10, filled by Lmap and used by ramdomMAP for the tile
	/// sprites.
	/// </summary>
	public  Vector3 [][] POS;
	/// <summary>
	/// Solution route for the chosen road: Way[i][j] holds the (row, col) cell at step
	/// (i-1)*6+(j-1), so each table reads row by row as one 34-step route; Way[6][5] and Way[6][6]
	/// stay unset.
	/// </summary>
	public Vector2[][] Way;
	/// <summary>
	/// Way flattened by converWay into 36 slots, possibly reversed; slots 0 and 33 are the route's
	/// ends, which become walls, and slots 1 to 32 are the cells the player must cover.
	/// </summary>
	public Vector2[] WayOne;
	public Vector2[] WayOneSave;
	/// <summary>
	/// The eight numbered cells as (row, col), sorted by their position along WayOne; point[0] is
	/// where the line must start and point[7] where it must end.
	/// </summary>
	public Vector2[] point;
	/// <summary>
	/// Indices into point in the order the player reached them; checkWin requires entries 0 to 6 to
	/// be non-decreasing.
	/// </summary>
	public int [] number;
	/// <summary>
	/// Last cell added to the line; (-200, -200) means no cell yet, which checknear accepts as
	/// adjacent to anything.
	/// </summary>
	private Vector2 oldPos;
	string[] entries;
	/// <summary>
	/// cout is the number of cells in the player's line; demNumber is the next slot to write in
	/// number, held at 7 or below.
	/// </summary>
	int cout = 0, demNumber = 0;
	/// <summary>
	/// Cell size in world units, both tile_h/6 truncated to int; they are equal because ROW equals
	/// COL.
	/// </summary>
	int CELL_HEIGHT, CELL_WIDH;
	/// <summary>
	/// World coordinates of the grid's lower-left corner, chosen so the 8×8 grid is centred on the
	/// origin.
	/// </summary>
	int MinX, MinY;
	bool win=false;
	bool checkNear =false;
	bool STime = true;
	bool Onsound = true;
	/// <summary>
	/// size is twice the camera's orthographic size tx, i.e. the world height visible on screen,
	/// and is the divisor in every world-to-pixel conversion. positionx and positiony place the
	/// touch marker; -200 keeps it off screen.
	/// </summary>
	float size = 2 * Screen.height * 0.155f, positionx = -200, positiony = -200;
	bool first = true;
	/// <summary>
	/// True until the first accepted cell since load or reset; checkFirst uses it to force the line
	/// to begin at point[0].
	/// </summary>
	bool First = true;

	Vector3 pic01,pic02, pic03, pic04, pic05, pic06, pic07, pic08,picWall1, picWall2, picWall3, picWall4, back;
	Touch touch;
	/// <summary>
	/// Road number 1 to 9, selecting the setway table and the two extra wall cells in setMap1 and
	/// buttonRandom.
	/// </summary>
	int ramdomRoad;
	public Texture touchArea0, backGroundWhite, backGroundWhitex, backGroundWhiteCloud;
	public GUIStyle largeFont, text1,text2;
	public Texture levelTexture;
	public GUIStyle reSetRoad, SoundTexture, SoundOn, SoundOff, BackTexture,Help;

	public Texture timerBoder, timerRed, timerBlue;
	float time, timeOld, timex;
	/// <summary>
	/// heightValue is the remaining length of the timer bar and heightValueOld its full length;
	/// Update shrinks heightValue and ends the level once it falls below one eighth.
	/// </summary>
	float heightValue, heightValueOld;
	float startPointX, startPointX1, startPointY;
	int seconds;
	string inText1, inText2;

	float x, y;
	/// <summary>
	/// Last grid cell computed from the pointer; kept between frames and checked again before
	/// moving the touch marker.
	/// </summary>
	int mouse_col, mouse_row;
	float x1, y1;

	float tile_h;
	float tx;
	float cellValue;
	Vector3 pos;
	/// <summary>
	/// openWin follows the show preference and enables input, timer and buttons; openTest latches
	/// to false once the Win or lost scene has been loaded, so neither loads twice.
	/// </summary>
	bool openWin=true, openTest=true;
	Color color;
	string saveroad;
	/// <summary>
	/// The player's line as (row, col) cells in drawing order; Update only appends a cell
	/// orthogonally adjacent to the previous one.
	/// </summary>
	List<Vector2> listPoint;
	float bonus;

	/// <summary>
	/// True when converWay reversed WayOne; setpoint reads it to pick the start and end cells.
	/// </summary>
	bool BconverWay=false;

	/// <summary>
	/// Assigned in Awake from the GameObject's AudioSources in component order: background, timer,
	/// then choice.
	/// </summary>
	AudioSource soundChoise;
	AudioSource soundTime;
	AudioSource soundBackGround;

	public Texture2D LineBt;
	public Texture2D LineBt2;
	public Texture2D LineVat1 ;
	public Texture2D LineVat2 ;
	public Texture2D LineTron ;
	public Texture2D Line1tron1 ;
	public Texture2D Line1tron2 ;
	public Texture2D LineCuoiVat1 ;
	public Texture2D LineCuoiVat2;

	GoogleMobileAdsDemoScript ads = new GoogleMobileAdsDemoScript();

	// Use this for initialization
	void Start () {
		// Start runs after Awake, so tx and the audio sources are already set. Order matters
		// below: tile_h and the cell sizes must exist before Lmap computes MinX, MinY and POS from
		// them, and Lmap must finish before ramdomMAP spawns tiles at POS.
		ads.RequestInterstitial();
		PlayerPrefs.SetInt("show",1);

		// A new style replaces any inspector value, with font size scaled to screen height.
		largeFont = new GUIStyle ();
		largeFont.fontSize = Screen.height/27;
		largeFont.normal.textColor = Color.white;
		cout = 0; 
		// Base layout unit in pixels; on a 560-pixel-wide screen tile_h is 160, so each cell is
		// 160/6 = 26 world units.
		tile_h = Screen.width / 3.5f;
		heightValue = heightValueOld = tile_h * 1.7f;
		timeOld = time = timex = Time.time;
		// With seconds 50 and one decrement every 0.1 s, a full bar lasts 500 ticks.
		seconds = 50;
		CELL_HEIGHT = (int)(tile_h / (ROW - 2));
		CELL_WIDH = (int)(tile_h / (COL - 2));
		color = new Color(128/255f, 0, 128/255f);
		// The int overload of Random.Range excludes its maximum, giving 1 to 9; Lmap may replace
		// this with the road saved for the current level.
		ramdomRoad = Random.Range(1,10);
		prefab_FlowNumber = Resources.Load("item");
		if(prefab_FlowNumber == null) Debug.Log("null hinh anh");
		Lmap(8,8);
		oldPos = new Vector2( -200, -200);
		ramdomMAP();
		openWin = openTest = true;
		listPoint = new List<Vector2>();
		// Orthographic size tx makes the visible height 2*tx world units, equal to size, which all
		// world-to-pixel formulas here rely on.
		Camera cam = GetComponent(typeof(Camera)) as Camera;
		cam.orthographic = true;
		cam.orthographicSize = tx;

		// Screen x of the left edges of columns 1 and 7 and a screen y near row 7, anchoring the
		// timer and level label above the grid. A world x divided by size and multiplied by
		// Screen.width over the aspect (that is, by Screen.height) becomes pixels, then half the
		// screen width is added.
		startPointX = ((1 * CELL_HEIGHT + MinX) / size *Screen.width/(Screen.width*1.0f/Screen.height) + Screen.width / 2);
		startPointX1 = ((7 * CELL_HEIGHT + MinX) / size *Screen.width/(Screen.width*1.0f/Screen.height) + Screen.width / 2);
		startPointY = ((7 * CELL_HEIGHT + MinX) / -size *Screen.height+ Screen.height / 2) - (tile_h * 2 / 6);

		// A missing or 0 sound preference means sound on and 1 means off, matching what the sound
		// button writes.
		if(PlayerPrefs.GetInt("sound") == 0) {
			Onsound = true;
			SoundTexture = SoundOn; 
		} else { 
			Onsound = false;
			SoundTexture = SoundOff; 
		} 
		AudioListener.pause = !Onsound; 
	}
	
	/// <summary>
	/// Loads the line textures drawto uses, binds the three AudioSources by index and sets tx,
	/// which Start needs for the camera. Fewer than three AudioSources makes the index lookups
	/// throw.
	/// </summary>
	void Awake()
	{
		LineBt = (Texture2D)Resources.Load( "road/bt");
		LineBt2 = (Texture2D)Resources.Load( "road/bt2");
		LineVat1 = (Texture2D)Resources.Load("road/vat1nua2");
		LineVat2 = (Texture2D)Resources.Load( "road/vat1nua");
		LineCuoiVat1 = (Texture2D)Resources.Load("road/cuoivat1nua2");
		LineCuoiVat2 = (Texture2D)Resources.Load( "road/cuoivat1nua");
		LineTron = (Texture2D)Resources.Load("road/bt2");
		Line1tron1 = (Texture2D)Resources.Load( "road/1tron1");
		Line1tron2 = (Texture2D)Resources.Load( "road/1tron2");
		AudioSource[] audioSources= GetComponents<AudioSource>();
		soundBackGround = audioSources[0];
		soundTime = audioSources[1];
		soundChoise = audioSources[2];
		tx = Screen.height * 0.155f;

		text1.fontSize = Screen.width / 20; 
		text2.fontSize = Screen.width / 26;
	}

	/// <summary>
	/// Drawn on each GUI event in this order: white margins around the grid, the player's line, the
	/// touch marker, three bottom buttons, the timer bar and the level label. GUI.Button returns
	/// true once per completed click, so each button action runs once.
	/// </summary>
	void OnGUI () {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, (tile_h*5/4)), backGroundWhite); 
		GUI.DrawTexture(new Rect(0, Screen.height - (tile_h*5/4), Screen.width, (tile_h*5/4)), backGroundWhite); 
		GUI.DrawTexture(new Rect(0, 0, Screen.width/40, Screen.height), backGroundWhite); 
		GUI.DrawTexture(new Rect(Screen.width - Screen.width / 40, 0, Screen.width/40, Screen.height), backGroundWhite); 
		// A line needs at least two cells; drawing also stops whenever show is not 1.
		if(listPoint.Count > 1 && openWin)
		{
			drawALine();
		}
		GUI.DrawTexture(new Rect(positionx, positiony, Screen.width / 4, Screen.width / 4), touchArea0);
		// Centre button: restarts the current level; buttonRandom reloads the same saved points,
		// so the puzzle does not change.
		if (GUI.Button(new Rect(Screen.width / 2 - 0.15f*Screen.width, Screen.height * 0.82f, Screen.width * 0.3f, Screen.width * 0.3f), "", reSetRoad))
		{
			if (openWin==true)
				buttonRandom();
			if(Onsound == true) soundChoise.Play();
		}

		// Right button toggles sound, storing 0 for on and 1 for off; pausing AudioListener
		// silences every source at once.
		if (GUI.Button(new Rect(Screen.width / 2 +  -0.15f*Screen.width + (Screen.width * 0.3f), Screen.height * 0.82f, Screen.width * 0.3f, Screen.width * 0.3f), "", SoundTexture)) 
		{
			Onsound = !Onsound;

			if(Onsound) {
				SoundTexture = SoundOn;
				PlayerPrefs.SetInt("sound",0);
			}else {
				SoundTexture = SoundOff;
				PlayerPrefs.SetInt("sound",1);
			}
			AudioListener.pause = !Onsound;  
		}



		// Left button loads the Confirm scene on top of this one, only while play is active.
		if (GUI.Button(new Rect(Screen.width / 2 +  -0.15f*Screen.width - (Screen.width * 0.3f), Screen.height * 0.82f, Screen.width * 0.3f, Screen.width * 0.3f), "", BackTexture)) 
		{
			
			if(Onsound == true) soundChoise.Play();
			if (openWin == true)
				Application.LoadLevelAdditive ("Confirm");
		} 

		// Timer bar: the red strip is drawn at full length as a backdrop and the blue strip over
		// it is sized from heightValue, so the blue shrinks as time runs out; the border is drawn
		// on top.
		GUI.DrawTexture(new Rect(startPointX + (heightValueOld / 3.9f), startPointY + Screen.height / 80 - ( Screen.height / 40), (heightValueOld / 1.4f) - (heightValueOld / 10), Screen.height / 27), timerRed);
		GUI.DrawTexture(new Rect(startPointX + (heightValueOld / 3.9f), startPointY + Screen.height / 80 - ( Screen.height / 40), (heightValue / 1.4f) - (heightValueOld / 10), Screen.height / 27), timerBlue);
		GUI.DrawTexture(new Rect(startPointX, startPointY - ( Screen.height / 40), heightValueOld - (heightValueOld/10), (tile_h / 3)), timerBoder);
		GUI.DrawTexture(new Rect(startPointX1 - tile_h, startPointY - tile_h/6, tile_h, Screen.height / 17), levelTexture); 
		// Shows the level number stored under curren66, the same value that builds the save keys.
		GUI.Label(new Rect(startPointX1-tile_h/3, startPointY+(Screen.height / 110)-tile_h/6, tile_h * .8f, Screen.height/20), PlayerPrefs.GetInt ("curren66").ToString(), largeFont);
		GUI.Label(new Rect(Screen.width / 7, Screen.height / 5.5f , 0, 0), inText1, text1);
		GUI.Label(new Rect(Screen.width / 8.5f, Screen.height /4.5f , 0, 0), inText2, text2);
}
	// Update is called once per frame
	void Update () {
		// Each frame: sync openWin with the show preference, advance the timer, fire lose or win
		// once, then handle pointer input and the touch marker.
		if(PlayerPrefs.GetInt("show") == 1)
		{
			openWin = true;
		}
		else openWin = false;
		time = Time.time;
		// Ticks at most once per frame and resets timeOld to the current time, so when frames take
		// longer than 0.1 s the countdown runs slower in real time. Each tick removes
		// heightValueOld/500.
		if (time - timeOld >= .1f && heightValue > 0 && openWin) { 
			heightValue -= heightValueOld / seconds / 10;
			timeOld = time;
		} 
		// Below one eighth the level is lost: after 438 ticks (7/8 of 500), about 43.8 s at a high
		// frame rate. Clearing openTest stops the lost scene from loading again on later frames.
		if (heightValue < heightValueOld / 8 && openTest==true)
		{
			Application.LoadLevelAdditive("lost");
			ads.ShowInterstitial();
			oldPos = new Vector2( -200, -200);
			openWin = false;
			openTest = false;
		}

		// win is set by checkWin; requiring openTest means a win cannot fire after a loss has been
		// shown.
		if (win==true && openWin == true && openTest == true) { 
			Application.LoadLevelAdditive ("Win");
			ads.ShowInterstitial();
			oldPos = new Vector2( -200, -200);
			openWin = false;
			openTest = false;
		} 

		// Once play stops, the timer sound is stopped every frame that openWin stays false.
		if (openWin == false) 
		{
			STime = false;
			soundTime.Stop ();
		}

		// Handles at most one grid step per frame while the primary button is held and play is
		// active.
		if (touch.phase == TouchPhase.Began && Input.GetMouseButton(0)==true && openWin == true) 
		{
			// Pointer pixels to world units: subtract half the screen, divide by Screen.height
			// (the x factor reduces to that), then scale by the visible height 2*tx. On a 560×1000
			// screen with tx 155, a press at (280, 500) gives x = y = 0.
			x = (Input.mousePosition.x - Screen.width / 2) / Screen.width *  (Screen.width*1.0f / Screen.height) ;
			y = (Input.mousePosition.y - Screen.height / 2) / Screen.height;
			x *= 2*tx;
			y *= 2*tx;
			// Continuing the example, MinX = MinY = -104 and cells are 26 wide, so (0 + 104)/26
			// truncates to column 4 and row 4. Rows grow upwards because world y does.
			mouse_col = (int)(( x - MinX) / CELL_WIDH);
			mouse_row = (int)(( y - MinY) / CELL_HEIGHT);
			// Only cells 1 to 6 are playable, so border rows and columns are rejected; checkFirst
			// refuses any first cell other than point[0].
			if(mouse_row < ROW -1 && mouse_row > 0 && mouse_col < ROW -1  && mouse_col > 0 && checkFirst(mouse_row,mouse_col))
			{
				checknear(mouse_row,mouse_col,(int)oldPos.x,(int)oldPos.y);
				if(checkNear)
				{
					// A free cell next to the line's end extends the line: cout counts it, Map
					// marks it taken.
					if (Map[mouse_row][mouse_col] == -1) 
					{
						cout++;
						Map[mouse_row][mouse_col] = 1;
						listPoint.Add(new Vector2(mouse_row,mouse_col));
						// If the new cell is numbered, its index goes into the next number slot.
						// demNumber stops at 7, so the eighth numbered cell lands in slot 7 and
						// any later write reuses that slot.
						for(int i = 0; i < point.Length; i++ )
						{
							if(mouse_row == point[i].x && mouse_col == point[i].y)
							{
								number[demNumber] =i;
								if(demNumber<7)demNumber++;
							}
						}
						oldPos = new Vector2( mouse_row, mouse_col);
						// 36 interior cells minus four walls leaves 32 open cells, so only a line
						// of at least that length is checked; checkWin still verifies every cell.
						if(cout>=32)
						{
							checkWin();
						}
					} 
					else if (checkBack(mouse_row, mouse_col)) 
					{
						// Backtracking: stepping onto the line's second-to-last cell removes the
						// last one. If the removed cell is numbered, demNumber steps back so the
						// next numbered cell reuses its slot.
						for(int i = 0 ; i < point.Length; i++)
						{
							if(point[i] == new Vector2(listPoint[listPoint.Count-1].x, listPoint[listPoint.Count- 1].y) && demNumber>0)
							{
								demNumber--;
							}
						}
						cout--;
						// The removed cell is freed in Map and oldPos moves to the new end so
						// adjacency is measured from there. checkBack guarantees at least two
						// entries, so Count-2 is a valid index.
						Map[(int)listPoint[listPoint.Count-1].x][(int)listPoint[listPoint.Count- 1].y] = -1;
						oldPos = listPoint[listPoint.Count - 2];
						listPoint.RemoveAt(listPoint.Count-1);
					}
				}
			}
		}

		// While the button stays down, the touch marker follows the end of the line rather than
		// the pointer, provided the last computed cell is inside the playable area.
		if (Input.GetMouseButton(0)==true && listPoint.Count > 0 && openWin == true  && mouse_row < ROW -1 && mouse_row > 0 && mouse_col < ROW -1  && mouse_col > 0 )
		{
			// Grid to world: column gives x and row gives y; MinX serves for rows too because the
			// grid is square and MinX equals MinY.
			x1 = (listPoint[listPoint.Count- 1].y * CELL_HEIGHT + MinX);
			y1 = (listPoint[listPoint.Count- 1].x * CELL_HEIGHT + MinX);
			
			x1 = x1 / size;
			y1 = -y1/ size ;
		
			// World to GUI pixels: divide by size, scale by Screen.height and shift by half the
			// screen; GUI y runs downward, hence the negated y. The CELL_HEIGHT and Screen.width/8
			// terms offset the quarter-width marker from that point.
			positionx = x1 * Screen.width/(Screen.width*1.0f/Screen.height) + Screen.width / 2 + CELL_HEIGHT + CELL_HEIGHT / 2-Screen.width/8;
			positiony = y1 * Screen.height + Screen.height / 2  - CELL_HEIGHT - CELL_HEIGHT / 2-Screen.width/8;
			
		}
		else if( Input.GetMouseButtonUp(0) == true && listPoint.Count > 0) 
		{
			// On release the marker moves off screen.
			positionx = -200;
			positiony = -200;
		}
	}
	

	/// <summary>
	/// Spawns one sprite as a child of this object, so buttonRandom destroys it with the rest. type
	/// selects Resources sprite item+type: ramdomMAP uses 0 on every interior cell, setMap1 uses 1
	/// to 8 for numbered cells and 99 for walls.
	/// </summary>
	void addItem(int type, Vector3 pos, int width, int height)
	{
		GameObject picture = Instantiate(prefab_FlowNumber) as GameObject;
		picture.transform.parent = this.transform;
		picture.transform.position = pos;
		//load the right sprite
		Sprite flowSprite = Resources.Load("item" + type, typeof(Sprite)) as Sprite;
		picture.GetComponent<SpriteRenderer> ().sprite = flowSprite;
		// Scales the sprite so its world size matches width by height, less 0.003 on each axis: a
		// sprite 1.28 units wide drawn 26 units wide gets x scale 26/1.28 - 0.003 ≈ 20.31. Abs
		// turns the negated height term back positive.
		picture.transform.localScale = new Vector3(Mathf.Abs(width*(1.0f)/flowSprite.bounds.size.x - 0.003f), Mathf.Abs(-height*(1.0f)/flowSprite.bounds.size.y + 0.003f), 1);
	}
	 //tao map
	void Lmap(int row,  int col)
	{
		// Builds the row×col grid, then picks the solution route and the numbered cells. CELL_WIDH
		// and CELL_HEIGHT must already be set, since MinX, MinY and POS derive from them.
		number = new int[8];
		point = new Vector2[8];
		Map = new int[row][];
		POS = new Vector3[row][];
		Way = new Vector2[row][];
		// 36 route slots for a 6×6 interior, while each setway table fills only 34.
		WayOne = new Vector2[(row-2) * (col-2)];
		WayOneSave = new Vector2[32];
		ROW = row;
		COL = col;
		// With 8 cells of 26 units, MinX = -104, so columns span -104 to 104 around the origin.
		MinX = -(col * CELL_WIDH) / 2;
		MinY = -(row * CELL_HEIGHT) / 2;
		cellValue = (CELL_HEIGHT + MinX) * Screen.height /(-size)  - (MinX) / (-size) * Screen.height;
		for (int i=0; i < row; i++) 
		{
			Map[i] = new int[col];
			POS [i] = new Vector3[col];
			Way[i] = new Vector2[col];	
			for (int j=0; j < col; j++) 
			{
				Map[i][j] = -1;
				POS[i][j] = new Vector3(0, 0, 0);
				// Cell centre: corner plus whole cells plus half a cell; with the numbers above,
				// cell [4][4] lies at (13, 13, 10).
				POS[i][j].x = (MinX + j*CELL_WIDH+CELL_WIDH/2);
				POS[i][j].y = (MinY + i*CELL_HEIGHT+CELL_HEIGHT/2);
				POS[i][j].z = (10);
			}
		}
		// Reuses the road saved for this level if there is one; it must come before the setway
		// dispatch so the matching table is loaded.
		callSaveGetRoad();

		if(ramdomRoad == 1)
		{
			setway1();
		}
		else if(ramdomRoad == 2)
		{
			setway2();
		}
		else if(ramdomRoad == 3)
		{
			setway3();
		}
		else if(ramdomRoad == 4)
		{
			setway4();
		}
		else if(ramdomRoad == 5)
		{
			setway5();
		}
		else if(ramdomRoad == 6)
		{
			setway6();
		}
		else if(ramdomRoad == 7)
		{
			setway7();
		}
		else if(ramdomRoad == 8)
		{
			setway8();
		}
		else if(ramdomRoad == 9)
		{
			setway9();
		}


		// Numbered cells are drawn from WayOne, so the route must be flattened first.
		setpoint();
	}

	/// <summary>
	/// Spawns a type-0 sprite at the centre of each of the 36 interior cells; border cells get
	/// none.
	/// </summary>
	void ramdomMAP()
	{
		for (int i=1; i < ROW-1; i++) 
		{	
			for (int j=1; j < COL-1; j++) 
			{
				addItem(0, POS [i][j], CELL_WIDH, CELL_HEIGHT);
			}
		}
	}


	/// <summary>
	/// Places the numbered and wall sprites and marks the four wall cells taken in Map. It never
	/// clears Map, so a caller reusing the grid resets Map itself.
	/// </summary>
	void setMap1()
	{
		// Runs first because, on a level saved before, it overwrites ramdomRoad and point with
		// saved values that the sprites below must use.
		callSave();

		pic01 = new Vector3(MinX + point[0].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[0].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic02 = new Vector3(MinX + point[1].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[1].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic03 = new Vector3(MinX + point[2].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[2].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic04 = new Vector3(MinX + point[3].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[3].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic05 = new Vector3(MinX + point[4].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[4].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic06 = new Vector3(MinX + point[5].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[5].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic07 = new Vector3(MinX + point[6].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[6].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic08 = new Vector3(MinX + point[7].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[7].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		// The route's two ends, WayOne[0] and WayOne[33] ((ROW-2)² - 3 = 33), become walls,
		// leaving slots 1 to 32 as the 32 cells to cover.
		picWall1 = new Vector3(MinX + WayOne[0].y * CELL_WIDH + CELL_WIDH / 2, MinY + WayOne[0].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		picWall2 = new Vector3(MinX + WayOne[((ROW-2)*(ROW-2))-3].y * CELL_WIDH + CELL_WIDH / 2, MinY + WayOne[((ROW-2)*(ROW-2))-3].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		// The first numbered sprite is a third of the cell wide, the others half.
		addItem(1, pic01, CELL_WIDH /3, CELL_HEIGHT *3/ 4);
		addItem(2, pic02, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(3, pic03, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(4, pic04, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(5, pic05, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(6, pic06, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(7, pic07, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(8, pic08, CELL_WIDH/2, CELL_HEIGHT *3/ 4);
		addItem(99, picWall1, CELL_WIDH, CELL_HEIGHT);
		addItem(99, picWall2, CELL_WIDH, CELL_HEIGHT);
		Map [(int)WayOne[0].x][(int)WayOne[0].y] = 1;
		Map [(int)WayOne[((ROW-2)*(ROW-2))-3].x][(int)WayOne[((ROW-2)*(ROW-2))-3].y] = 1;
		// Each road has two interior cells its Way table never lists, and these take the third and
		// fourth walls; for road 1 those are (6,4) and (5,2).
		if(ramdomRoad == 1)
		{
			picWall3 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[6][4] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 2)
		{
			picWall3 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 1 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[4][5] = 1;
			Map[1][3] = 1;
		}
		else if(ramdomRoad == 3)
		{
			picWall3 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[5][5] = 1;
			Map[4][3] = 1;
		}
		else if(ramdomRoad == 4)
		{
			picWall3 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[6][6] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 5)
		{
			picWall3 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[6][3] = 1;
			Map[2][2] = 1;
		}
		else if(ramdomRoad == 6)
		{
			picWall3 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[4][3] = 1;
			Map[3][1] = 1;
		}
		else if(ramdomRoad == 7)
		{
			picWall3 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[5][5] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 8)
		{
			picWall3 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[2][2] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 9)
		{
			picWall3 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			picWall4 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
			Map[5][5] = 1;
			Map[4][1] = 1;
		}
		addItem(99, picWall3, CELL_WIDH, CELL_HEIGHT);
		addItem(99, picWall4, CELL_WIDH, CELL_HEIGHT);


	}

	/// <summary>
	/// Sets win only if no interior cell is free, number[0] to number[6] are non-decreasing, and
	/// the line ends on point[7]. Reaching numbered cells in the order 0, 1, 3, 2 gives number[2] =
	/// 3 &gt; number[3] = 2 and fails.
	/// </summary>
	public void checkWin()
	{
		win = true;
		for (int i=1; i < ROW-1; i++)
			for (int j=1; j < COL-1; j++)
			if(Map[i][j] == -1)
		{
			win = false; 
			// break leaves only the inner loop; win stays false either way.
			break;
		}
		
		for(int i =0 ; i <7 ; i++)
		{
			for(int j=i+1 ; j<7 ; j++)
			{
				if(number[i] > number[j])
				{
					win=false;
					break;
				}
			}
		}
		// Only reached after cout hit 32, so listPoint is not empty here.
		if(listPoint[listPoint.Count - 1] != point[7])
		{
			win = false;
		}

	}

	/// <summary>
	/// Road 1 as a 34-step route read row by row; consecutive entries are orthogonal neighbours,
	/// and the two interior cells left out, (6,4) and (5,2), are the walls setMap1 adds for this
	/// road.
	/// </summary>
	public void setway1()
	{
		Way[1][1] = new Vector2(3,4);		Way[1][2] = new Vector2(3,5);		Way[1][3] = new Vector2(3,6);		Way[1][4] = new Vector2(2,6);		Way[1][5] = new Vector2(1,6);		Way[1][6] = new Vector2(1,5);
		Way[2][1] = new Vector2(2,5);		Way[2][2] = new Vector2(2,4);		Way[2][3] = new Vector2(1,4);		Way[2][4] = new Vector2(1,3);		Way[2][5] = new Vector2(2,3);		Way[2][6] = new Vector2(3,3);
		Way[3][1] = new Vector2(4,3);		Way[3][2] = new Vector2(4,4);		Way[3][3] = new Vector2(4,5);		Way[3][4] = new Vector2(4,6);		Way[3][5] = new Vector2(5,6);		Way[3][6] = new Vector2(6,6);
		Way[4][1] = new Vector2(6,5);		Way[4][2] = new Vector2(5,5);		Way[4][3] = new Vector2(5,4);		Way[4][4] = new Vector2(5,3);		Way[4][5] = new Vector2(6,3);		Way[4][6] = new Vector2(6,2);
		Way[5][1] = new Vector2(6,1);		Way[5][2] = new Vector2(5,1);		Way[5][3] = new Vector2(4,1);		Way[5][4] = new Vector2(4,2);		Way[5][5] = new Vector2(3,2);		Way[5][6] = new Vector2(3,1);
		Way[6][1] = new Vector2(2,1);		Way[6][2] = new Vector2(1,1);		Way[6][3] = new Vector2(1,2);		Way[6][4] = new Vector2(2,2);

		converWay();
	}

	/// <summary>
	/// Road 2, laid out like setway1; its unlisted cells (4,5) and (1,3) are its setMap1 walls.
	/// </summary>
	public void setway2()
	{
		Way[1][1] = new Vector2(6,4);		Way[1][2] = new Vector2(6,3);		Way[1][3] = new Vector2(5,3);		Way[1][4] = new Vector2(4,3);		Way[1][5] = new Vector2(4,2);		Way[1][6] = new Vector2(5,2);
		Way[2][1] = new Vector2(6,2);		Way[2][2] = new Vector2(6,1);		Way[2][3] = new Vector2(5,1);		Way[2][4] = new Vector2(4,1);		Way[2][5] = new Vector2(3,1);		Way[2][6] = new Vector2(3,2);
		Way[3][1] = new Vector2(3,3);		Way[3][2] = new Vector2(3,4);		Way[3][3] = new Vector2(4,4);		Way[3][4] = new Vector2(5,4);		Way[3][5] = new Vector2(5,5);		Way[3][6] = new Vector2(6,5);
		Way[4][1] = new Vector2(6,6);		Way[4][2] = new Vector2(5,6);		Way[4][3] = new Vector2(4,6);		Way[4][4] = new Vector2(3,6);		Way[4][5] = new Vector2(3,5);		Way[4][6] = new Vector2(2,5);
		Way[5][1] = new Vector2(2,6);		Way[5][2] = new Vector2(1,6);		Way[5][3] = new Vector2(1,5);		Way[5][4] = new Vector2(1,4);		Way[5][5] = new Vector2(2,4);		Way[5][6] = new Vector2(2,3);
		Way[6][1] = new Vector2(2,2);		Way[6][2] = new Vector2(1,2);		Way[6][3] = new Vector2(1,1);		Way[6][4] = new Vector2(2,1);

		converWay();
	}
	/// <summary>
	/// Road 3, laid out like setway1; its unlisted cells (5,5) and (4,3) are its setMap1 walls.
	/// </summary>
	public void setway3()
	{
		Way[1][1] = new Vector2(6,3);		Way[1][2] = new Vector2(6,2);		Way[1][3] = new Vector2(6,1);		Way[1][4] = new Vector2(5,1);		Way[1][5] = new Vector2(4,1);		Way[1][6] = new Vector2(3,1);
		Way[2][1] = new Vector2(2,1);		Way[2][2] = new Vector2(1,1);		Way[2][3] = new Vector2(1,2);		Way[2][4] = new Vector2(2,2);		Way[2][5] = new Vector2(3,2);		Way[2][6] = new Vector2(4,2);
		Way[3][1] = new Vector2(5,2);		Way[3][2] = new Vector2(5,3);		Way[3][3] = new Vector2(5,4);		Way[3][4] = new Vector2(6,4);		Way[3][5] = new Vector2(6,5);		Way[3][6] = new Vector2(6,6);
		Way[4][1] = new Vector2(5,6);		Way[4][2] = new Vector2(4,6);		Way[4][3] = new Vector2(3,6);		Way[4][4] = new Vector2(2,6);		Way[4][5] = new Vector2(1,6);		Way[4][6] = new Vector2(1,5);
		Way[5][1] = new Vector2(1,4);		Way[5][2] = new Vector2(1,3);		Way[5][3] = new Vector2(2,3);		Way[5][4] = new Vector2(2,4);		Way[5][5] = new Vector2(2,5);		Way[5][6] = new Vector2(3,5);
		Way[6][1] = new Vector2(4,5);		Way[6][2] = new Vector2(4,4);		Way[6][3] = new Vector2(3,4);		Way[6][4] = new Vector2(3,3);
		
		converWay();
	}
	public void setway4()
	{
		Way[1][1] = new Vector2(3,1);		Way[1][2] = new Vector2(2,1);		Way[1][3] = new Vector2(1,1);		Way[1][4] = new Vector2(1,2);		Way[1][5] = new Vector2(2,2);		Way[1][6] = new Vector2(3,2);
		Way[2][1] = new Vector2(4,2);		Way[2][2] = new Vector2(4,1);		Way[2][3] = new Vector2(5,1);		Way[2][4] = new Vector2(6,1);		Way[2][5] = new Vector2(6,2);		Way[2][6] = new Vector2(6,3);
		Way[3][1] = new Vector2(6,4);		Way[3][2] = new Vector2(6,5);		Way[3][3] = new Vector2(5,5);		Way[3][4] = new Vector2(5,6);		Way[3][5] = new Vector2(4,6);		Way[3][6] = new Vector2(3,6);
		Way[4][1] = new Vector2(3,5);		Way[4][2] = new Vector2(3,4);		Way[4][3] = new Vector2(2,4);		Way[4][4] = new Vector2(2,5);		Way[4][5] = new Vector2(2,6);		Way[4][6] = new Vector2(1,6);
		Way[5][1] = new Vector2(1,5);		Way[5][2] = new Vector2(1,4);		Way[5][3] = new Vector2(1,3);		Way[5][4] = new Vector2(2,3);		Way[5][5] = new Vector2(3,3);		Way[5][6] = new Vector2(4,3);
		Way[6][1] = new Vector2(5,3);		Way[6][2] = new Vector2(5,4);		Way[6][3] = new Vector2(4,4);		Way[6][4] = new Vector2(4,5);
		
		converWay();
	}
	public void setway5()
	{
		Way[1][1] = new Vector2(5,5);		Way[1][2] = new Vector2(4,5);		Way[1][3] = new Vector2(3,5);		Way[1][4] = new Vector2(3,4);		Way[1][5] = new Vector2(4,4);		Way[1][6] = new Vector2(5,4);
		Way[2][1] = new Vector2(6,4);		Way[2][2] = new Vector2(6,5);		Way[2][3] = new Vector2(6,6);		Way[2][4] = new Vector2(5,6);		Way[2][5] = new Vector2(4,6);		Way[2][6] = new Vector2(3,6);
		Way[3][1] = new Vector2(2,6);		Way[3][2] = new Vector2(2,5);		Way[3][3] = new Vector2(2,4);		Way[3][4] = new Vector2(2,3);		Way[3][5] = new Vector2(3,3);		Way[3][6] = new Vector2(4,3);
		Way[4][1] = new Vector2(5,3);		Way[4][2] = new Vector2(5,2);		Way[4][3] = new Vector2(6,2);		Way[4][4] = new Vector2(6,1);		Way[4][5] = new Vector2(5,1);		Way[4][6] = new Vector2(4,1);
		Way[5][1] = new Vector2(4,2);		Way[5][2] = new Vector2(3,2);		Way[5][3] = new Vector2(3,1);		Way[5][4] = new Vector2(2,1);		Way[5][5] = new Vector2(1,1);		Way[5][6] = new Vector2(1,2);
		Way[6][1] = new Vector2(1,3);		Way[6][2] = new Vector2(1,4);		Way[6][3] = new Vector2(1,5);		Way[6][4] = new Vector2(1,6);

		converWay();
	}
	public void setway6()
	{
		Way[1][1] = new Vector2(2,4);		Way[1][2] = new Vector2(2,5);		Way[1][3] = new Vector2(3,5);		Way[1][4] = new Vector2(4,5);		Way[1][5] = new Vector2(5,5);		Way[1][6] = new Vector2(5,4);
		Way[2][1] = new Vector2(4,4);		Way[2][2] = new Vector2(3,4);		Way[2][3] = new Vector2(3,3);		Way[2][4] = new Vector2(2,3);		Way[2][5] = new Vector2(1,3);		Way[2][6] = new Vector2(1,4);
		Way[3][1] = new Vector2(1,5);		Way[3][2] = new Vector2(1,6);		Way[3][3] = new Vector2(2,6);		Way[3][4] = new Vector2(3,6);		Way[3][5] = new Vector2(4,6);		Way[3][6] = new Vector2(5,6);
		Way[4][1] = new Vector2(6,6);		Way[4][2] = new Vector2(6,5);		Way[4][3] = new Vector2(6,4);		Way[4][4] = new Vector2(6,3);		Way[4][5] = new Vector2(5,3);		Way[4][6] = new Vector2(5,2);
		Way[5][1] = new Vector2(6,2);		Way[5][2] = new Vector2(6,1);		Way[5][3] = new Vector2(5,1);		Way[5][4] = new Vector2(4,1);		Way[5][5] = new Vector2(4,2);		Way[5][6] = new Vector2(3,2);
		Way[6][1] = new Vector2(2,2);		Way[6][2] = new Vector2(2,1);		Way[6][3] = new Vector2(1,1);		Way[6][4] = new Vector2(1,2);

		converWay();
	} 
	public void setway7()
	{
		Way[1][1] = new Vector2(3,4);		Way[1][2] = new Vector2(2,4);		Way[1][3] = new Vector2(2,5);		Way[1][4] = new Vector2(3,5);		Way[1][5] = new Vector2(4,5);		Way[1][6] = new Vector2(4,4);
		Way[2][1] = new Vector2(5,4);		Way[2][2] = new Vector2(6,4);		Way[2][3] = new Vector2(6,5);		Way[2][4] = new Vector2(6,6);		Way[2][5] = new Vector2(5,6);		Way[2][6] = new Vector2(4,6);
		Way[3][1] = new Vector2(3,6);		Way[3][2] = new Vector2(2,6);		Way[3][3] = new Vector2(1,6);		Way[3][4] = new Vector2(1,5);		Way[3][5] = new Vector2(1,4);		Way[3][6] = new Vector2(1,3);
		Way[4][1] = new Vector2(2,3);		Way[4][2] = new Vector2(3,3);		Way[4][3] = new Vector2(3,2);		Way[4][4] = new Vector2(4,2);		Way[4][5] = new Vector2(4,3);		Way[4][6] = new Vector2(5,3);
		Way[5][1] = new Vector2(6,3);		Way[5][2] = new Vector2(6,2);		Way[5][3] = new Vector2(6,1);		Way[5][4] = new Vector2(5,1);		Way[5][5] = new Vector2(4,1);		Way[5][6] = new Vector2(3,1);
		Way[6][1] = new Vector2(2,1);		Way[6][2] = new Vector2(1,1);		Way[6][3] = new Vector2(1,2);		Way[6][4] = new Vector2(2,2);

		converWay();
	}
	public void setway8()
	{
		Way[1][1] = new Vector2(6,2);		Way[1][2] = new Vector2(6,1);		Way[1][3] = new Vector2(5,1);		Way[1][4] = new Vector2(4,1);		Way[1][5] = new Vector2(4,2);		Way[1][6] = new Vector2(3,2);
		Way[2][1] = new Vector2(3,1);		Way[2][2] = new Vector2(2,1);		Way[2][3] = new Vector2(1,1);		Way[2][4] = new Vector2(1,2);		Way[2][5] = new Vector2(1,3);		Way[2][6] = new Vector2(1,4);
		Way[3][1] = new Vector2(1,5);		Way[3][2] = new Vector2(2,5);		Way[3][3] = new Vector2(3,5);		Way[3][4] = new Vector2(4,5);		Way[3][5] = new Vector2(5,5);		Way[3][6] = new Vector2(5,4);
		Way[4][1] = new Vector2(4,4);		Way[4][2] = new Vector2(3,4);		Way[4][3] = new Vector2(2,4);		Way[4][4] = new Vector2(2,3);		Way[4][5] = new Vector2(3,3);		Way[4][6] = new Vector2(4,3);
		Way[5][1] = new Vector2(5,3);		Way[5][2] = new Vector2(6,3);		Way[5][3] = new Vector2(6,4);		Way[5][4] = new Vector2(6,5);		Way[5][5] = new Vector2(6,6);		Way[5][6] = new Vector2(5,6);
		Way[6][1] = new Vector2(4,6);		Way[6][2] = new Vector2(3,6);		Way[6][3] = new Vector2(2,6);		Way[6][4] = new Vector2(1,6);

		converWay();
	}
	public void setway9()
	{
		Way[1][1] = new Vector2(1,3);		Way[1][2] = new Vector2(1,4);		Way[1][3] = new Vector2(1,5);		Way[1][4] = new Vector2(1,6);		Way[1][5] = new Vector2(2,6);		Way[1][6] = new Vector2(3,6);
		Way[2][1] = new Vector2(3,5);		Way[2][2] = new Vector2(4,5);		Way[2][3] = new Vector2(4,6);		Way[2][4] = new Vector2(5,6);		Way[2][5] = new Vector2(6,6);		Way[2][6] = new Vector2(6,5);
		Way[3][1] = new Vector2(6,4);		Way[3][2] = new Vector2(5,4);		Way[3][3] = new Vector2(5,3);		Way[3][4] = new Vector2(6,3);		Way[3][5] = new Vector2(6,2);		Way[3][6] = new Vector2(6,1);
		Way[4][1] = new Vector2(5,1);		Way[4][2] = new Vector2(5,2);		Way[4][3] = new Vector2(4,2);		Way[4][4] = new Vector2(3,2);		Way[4][5] = new Vector2(3,1);		Way[4][6] = new Vector2(2,1);
		Way[5][1] = new Vector2(1,1);		Way[5][2] = new Vector2(1,2);		Way[5][3] = new Vector2(2,2);		Way[5][4] = new Vector2(2,3);		Way[5][5] = new Vector2(3,3);		Way[5][6] = new Vector2(4,3);
		Way[6][1] = new Vector2(4,4);		Way[6][2] = new Vector2(3,4);		Way[6][3] = new Vector2(2,4);		Way[6][4] = new Vector2(2,5);
		
		converWay();
	}
	/// <summary>
	/// Picks eight numbered cells along the route, orders them along it, then fixes the first and
	/// last.
	/// </summary>
	public void setpoint()
	{
		for(int i=0 ; i < point.Length; i++)
		{
			// Random.Range(0,33) yields slots 0 to 32, so slot 33 and the unset slots 34 and 35
			// are never drawn.
			int ramdomPoint = Random.Range(0,33);
			point[i] = WayOne[ramdomPoint];

		}
		// Redraws all eight until checkPoint accepts the set.
		while(checkPoint() == true)
		{
			for(int i=0 ; i < point.Length; i++)
			{
				int ramdomPoint = Random.Range(0,33);
				point[i] = WayOne[ramdomPoint];
			}
		}
		// Selection sort by route order: scanning slots 0 to 33, each slot that matches a
		// not-yet-placed point is swapped into position dem. Points at slots 20, 5 and 11 end up
		// ordered 5, 11, 20.
		int dem = 0;
		for(int i=0 ; i < (ROW-2) * (COL-2) - 2; i++)
		{
			for(int j = dem; j < point.Length; j++ )
			{
				if(WayOne[i] == point[j])
				{

					point[j] = point[dem];
					point[dem] = WayOne[i];
					dem++;
				}
			}
		}
		// Way[1][2] is route slot 1 and Way[6][3] slot 32; reversal swaps them, so both branches
		// set point[0] = WayOne[1] and point[7] = WayOne[32], the cells beside the end walls.
		if(BconverWay==false)
		{
			point[0] = Way[1][2];
			point[7] = Way[6][3];
		}else{
			point[7] = Way[1][2];
			point[0] = Way[6][3];
		}
		// Stores the road for this level if none was saved yet; setMap1 then saves or reloads the
		// points.
		callSaveGetRoad();

		setMap1();


	}

	/// <summary>
	/// Sets the checkNear field rather than returning: true when (p1x, p1y) is an orthogonal
	/// neighbour of (p2x, p2y) or no cell has been placed yet; diagonal steps and the same cell
	/// leave it false.
	/// </summary>
	public void checknear(int p1x, int p1y, int p2x, int p2y)
	{
		checkNear = false;
		if(oldPos == new Vector2(-200, -200))
		{
			checkNear = true;
		}
		if(p1x == p2x && Mathf.Abs(p1y - p2y) == 1)
		{
			checkNear = true;
		}
		if(p1y == p2y && Mathf.Abs(p1x - p2x) == 1)
		{
			checkNear = true;
		}
	}

	/// <summary>
	/// True when the current mouse cell is taken and equals the line's second-to-last cell, meaning
	/// the player stepped back. The Map test reads the mouse_row and mouse_col fields, which Update
	/// also passes as x and y.
	/// </summary>
	public bool checkBack(int x, int y)
	{
		if (listPoint.Count-2>=0 && Map [mouse_row] [mouse_col] == 1 && listPoint[listPoint.Count-2]==new Vector2(x, y) && listPoint.Count>0) 
		{
			return true;
		} 
		return false;
	}

	/// <summary>
	/// Returns true when the point set must be redrawn: a point lies on WayOne slot 0 or slots 33
	/// to 35, two points coincide, or two points are orthogonally adjacent.
	/// </summary>
	bool checkPoint()
	{
		for(int i = 0 ; i < point.Length; i++)
		{
			if(point[i] == WayOne[ ((ROW-2)*(ROW-2)) - 1] )
				return true;
			else if(point[i] == WayOne[ ((ROW-2)*(ROW-2)) - 2])
				return true;
			else if(point[i] == WayOne[((ROW-2)*(ROW-2)) - 3])
				return true;
			else if(point[i] == WayOne[0])
				return true;
			
			for(int j = i+1; j < point.Length; j++)
			{
				if(point[i] == point[j] )
					return true;
				else if(point[i].y == point[j].y && Mathf.Abs(point[i].x - point[j].x) == 1)
					return true;
				else if(point[i].x == point[j].x && Mathf.Abs(point[i].y - point[j].y) == 1)
					return true;
			}
		}
		return false;

		
	}

	/// <summary>
	/// Draws one segment per pair of consecutive cells in listPoint; n cells give n-1 segments.
	/// </summary>
	void drawALine()
	{
		for(int i =0 ; i < listPoint.Count-1 ; i++)
		{
			drawto(i,i+1);
		}
	}

	/// <summary>
	/// Sets Drawling.lineTex for the segment from cell i to cell j = i+1, then draws it. The
	/// texture depends on the segment's place (only, first, last or middle) and on whether the line
	/// turns at cell i: cells i-1 and j differing in both row and column mean a corner.
	/// </summary>
	void drawto (int i,int j)
	{

		if (listPoint.Count == 2) {
			Drawling.lineTex = LineBt2;
		} else {
			// The first segment of a longer line uses Line1tron2; later segments look back at cell
			// i-1 to detect a corner.
			if (i == 0) {
				Drawling.lineTex = Line1tron2;
			} else if (j == listPoint.Count - 1) {
				// The diagonal offset from j to i-1 together with whether i and j share a row
				// picks the variant. For i-1 = (2,2), i = (3,2), j = (3,3) the offset is (-1,-1)
				// and the row is shared, so LineCuoiVat2.
				if (listPoint [i - 1].x != listPoint [j].x) {
					if (listPoint [i - 1].y != listPoint [j].y) {
						if (listPoint [i - 1].x - listPoint [j].x == -1) {
							if (listPoint [i - 1].y - listPoint [j].y == -1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineCuoiVat2;
								} else {
									Drawling.lineTex = LineCuoiVat1;
								} 
							}
						}
						if (listPoint [i - 1].x - listPoint [j].x == 1) {
							if (listPoint [i - 1].y - listPoint [j].y == -1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineCuoiVat1;
								} else {
									Drawling.lineTex = LineCuoiVat2;
								} 
							}
						}
						if (listPoint [i - 1].x - listPoint [j].x == -1) {
							if (listPoint [i - 1].y - listPoint [j].y == 1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineCuoiVat1;
								} else {
									Drawling.lineTex = LineCuoiVat2;
								} 
							}
						}
						if (listPoint [i - 1].x - listPoint [j].x == 1) {
							if (listPoint [i - 1].y - listPoint [j].y == 1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineCuoiVat2;
								} else {
									Drawling.lineTex = LineCuoiVat1;
								} 
							}
						}
					} else {
						Drawling.lineTex = Line1tron1;
					}
				} else {
					Drawling.lineTex = Line1tron1;
				}
			} else {
				// Middle segment: same corner test with LineVat1 or LineVat2 for corners and
				// LineBt for straight runs.
				if (listPoint [i - 1].x != listPoint [j].x) {
					if (listPoint [i - 1].y != listPoint [j].y) {
						if (listPoint [i - 1].x - listPoint [j].x == -1) {
							if (listPoint [i - 1].y - listPoint [j].y == -1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineVat2;
								} else {
									Drawling.lineTex = LineVat1;
								} 
							}
						}
						if (listPoint [i - 1].x - listPoint [j].x == 1) {
							if (listPoint [i - 1].y - listPoint [j].y == -1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineVat1;
								} else {
									Drawling.lineTex = LineVat2;
								} 
							}
						}
						if (listPoint [i - 1].x - listPoint [j].x == -1) {
							if (listPoint [i - 1].y - listPoint [j].y == 1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineVat1;
								} else {
									Drawling.lineTex = LineVat2;
								} 
							}
						}
						if (listPoint [i - 1].x - listPoint [j].x == 1) {
							if (listPoint [i - 1].y - listPoint [j].y == 1) {
								if (listPoint [i].x - listPoint [j].x == 0) {
									Drawling.lineTex = LineVat2;
								} else {
									Drawling.lineTex = LineVat1;
								} 
							}
						}
					} else {
						Drawling.lineTex = LineBt;

					}
				} else {
					Drawling.lineTex = LineBt;

				}
			}
		}

		// The segment's endpoints are cells i and i+1 converted to GUI pixels as in Update, each
		// shifted by tile_h/8 or tile_h/4 according to the step direction; line width is tile_h/4.
		if (listPoint [i].x - listPoint [i + 1].x == -1) {
			Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2 + tile_h / 8, (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4) + (tile_h / 8)),
			                   new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ tile_h / 8, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 8)), 
			                   color, tile_h / 4);
		} else if (listPoint [i].y - listPoint [i + 1].y == -1) {
			Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ tile_h / 8, (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4)-tile_h / 8),
			                   new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ tile_h / 8, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4)-tile_h / 8), 
			                   color, tile_h / 4);
		} else if (listPoint [i].x - listPoint [i + 1].x == 1) {
			Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ tile_h / 8+ (tile_h / 4), (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4)-tile_h / 8),
			                   new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ tile_h / 8+ (tile_h / 4), (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4)-tile_h / 8),
			                   color, tile_h / 4);
		} else if (listPoint [i].y - listPoint [i + 1].y == 1) {
			Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ tile_h / 8+ (tile_h / 4), (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4)+tile_h / 8),
			                   new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1.0f / Screen.height) + Screen.width / 2+ 3*tile_h / 8, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - (tile_h / 4)+tile_h / 8),
			                   color, tile_h / 4);
		}
	}


	/// <summary>
	/// Frees the line's last cell in Map and, at that cell's centre, spawns its number sprite if it
	/// is numbered, then a type-0 sprite. listPoint and cout are left unchanged.
	/// </summary>
	public void insert()
	{
		back = new Vector3(MinX + listPoint[listPoint.Count - 1].y * CELL_WIDH + CELL_WIDH / 2, MinY + listPoint[listPoint.Count - 1].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		Map[(int)listPoint[listPoint.Count- 1].x][(int)listPoint[listPoint.Count- 1].y] = -1;
		for (int i = 0; i < point.Length; i++) 
		{
			if(new Vector2 (listPoint[listPoint.Count- 1].x , listPoint[listPoint.Count- 1].y) == point[i] )
			{
				addItem(i + 1, back, CELL_WIDH / 2, CELL_HEIGHT / 2);
			}
		}
		addItem(0, back, CELL_WIDH, CELL_HEIGHT);
	}
	/// <summary>
	/// Copies Way row by row into WayOne slot (i-1)*6+(j-1), then with even odds reverses the
	/// route. The swap loop runs i = 0 to 16, swapping slot i with slot 33-i, which reverses slots
	/// 0 to 33 and leaves the unset slots 34 and 35 in place.
	/// </summary>
	public void converWay()
	{
		for(int i =1 ;i <ROW-1 ; i++)
		{
			for(int j=1 ; j < COL-1 ; j++)
			{
				WayOne[j-1+(i-1)*(ROW-2)] = Way[i][j];
			}
		}
		if(Random.Range(0,2) ==1 )
		{	
			BconverWay=true;
			for(int i = 0; i < ((ROW-2)*(COL-2) / 2) - 1 ; i++)
			{
				var temp = WayOne[i];
				WayOne[i]=WayOne[(ROW-2)*(COL-2)-i-3];
				WayOne[(ROW-2)*(COL-2)-i-3] = temp;
			}
		}


	}
	/// <summary>
	/// Restarts the current level with the same puzzle: hides the marker, destroys every child
	/// sprite, rebuilds number, wall and tile sprites, and clears the line state.
	/// </summary>
	void buttonRandom()
	{
		positionx = -200;
		positiony = -200;
		cout = 0;
		foreach (Transform child in transform)
		{
			Destroy(child.gameObject);
		}
		// setMap1 reloads the saved points through callSave, so the numbers reappear in the same
		// cells.
		setMap1();
		ramdomMAP();
		oldPos = new Vector2( -200, -200);
		// number, demNumber, listPoint and First reset together, so checkFirst again demands
		// point[0] and the order record starts empty.
		number = new int[8];
		demNumber = 0;
		listPoint.Clear();
		First = true;
		// Map is wiped after setMap1 marked the walls, so the four walls are marked again below
		// with the same cells setMap1 uses.
		for (int i=0; i < ROW; i++) 
			for (int j=0; j < COL; j++)
			Map[i][j] = -1;
		Map [(int)WayOne[0].x][(int)WayOne[0].y] = 1;
		Map [(int)WayOne[((ROW-2)*(ROW-2))-3].x][(int)WayOne[((ROW-2)*(ROW-2))-3].y] = 1;
		if(ramdomRoad == 1)
		{
			Map[6][4] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 2)
		{
			Map[4][5] = 1;
			Map[1][3] = 1;
		}
		else if(ramdomRoad == 3)
		{
			Map[5][5] = 1;
			Map[4][3] = 1;
		}
		else if(ramdomRoad == 4)
		{
			Map[6][6] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 5)
		{
			Map[6][3] = 1;
			Map[2][2] = 1;
		}
		else if(ramdomRoad == 6)
		{
			Map[4][3] = 1;
			Map[3][1] = 1;
		}
		else if(ramdomRoad == 7)
		{
			Map[5][5] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 8)
		{
			Map[2][2] = 1;
			Map[5][2] = 1;
		}
		else if(ramdomRoad == 9)
		{
			Map[5][5] = 1;
			Map[4][1] = 1;
		}
	}
	/// <summary>
	/// Per-level save of road and points under saveroad66 plus the level number. The first visit
	/// writes them; later visits read them back over ramdomRoad and point, so the level keeps its
	/// layout.
	/// </summary>
	void callSave()
	{
		if(!PlayerPrefs.HasKey ("saveroad66"+PlayerPrefs.GetInt("curren66").ToString())){
			// Format: the road, then x and y of points 0 to 7, joined by '-', giving 17 fields;
			// road 3 with point[0] at (1,2) starts 3-1-2.
			PlayerPrefs.SetString("saveroad66"+PlayerPrefs.GetInt("curren66").ToString(), ramdomRoad.ToString ()+"-" +  point[0].x+"-"+point[0].y +"-"+point[1].x+"-"+point[1].y +"-"+point[2].x+"-"+point[2].y +"-"+point[3].x+"-"+point[3].y +"-"+point[4].x+"-"+point[4].y +"-"+point[5].x+"-"+point[5].y+"-"+point[6].x+"-"+point[6].y+"-"+point[7].x+"-"+point[7].y);
		} else {
			saveroad = PlayerPrefs.GetString("saveroad66"+PlayerPrefs.GetInt("curren66").ToString()); 
			Debug.Log(saveroad);
			// entries[0] is the road and entries[2k+1], entries[2k+2] are x and y of point k.
			entries = saveroad.Split('-');
			ramdomRoad = int.Parse(entries[0]);
			point[0].x = float.Parse(entries[1]);
			point[0].y = float.Parse(entries[2]);
			point[1].x = float.Parse(entries[3]);
			point[1].y = float.Parse(entries[4]);
			point[2].x = float.Parse(entries[5]);
			point[2].y = float.Parse(entries[6]);
			point[3].x = float.Parse(entries[7]);
			point[3].y = float.Parse(entries[8]);
			point[4].x = float.Parse(entries[9]);
			point[4].y = float.Parse(entries[10]);
			point[5].x = float.Parse(entries[11]);
			point[5].y = float.Parse(entries[12]);
			point[6].x = float.Parse(entries[13]);
			point[6].y = float.Parse(entries[14]);
			point[7].x = float.Parse(entries[15]);
			point[7].y = float.Parse(entries[16]);
		}
	}
	/// <summary>
	/// Stores ramdomRoad under saveroad66GetRoad plus the level number on the first visit,
	/// otherwise replaces it with the stored road, so Lmap loads the same route table every time
	/// the level opens.
	/// </summary>
	void callSaveGetRoad()
	{
		if(!PlayerPrefs.HasKey ("saveroad66GetRoad"+PlayerPrefs.GetInt("curren66").ToString()))
		{
			PlayerPrefs.SetInt("saveroad66GetRoad"+PlayerPrefs.GetInt("curren66").ToString(), ramdomRoad);
			
		}else{
			ramdomRoad = PlayerPrefs.GetInt("saveroad66GetRoad"+PlayerPrefs.GetInt("curren66").ToString());
			
		}
	}
	 /// <summary>
	 /// While First is set and the line is empty, only point[0] is accepted, and accepting it
	 /// clears First; every other case returns true.
	 /// </summary>
	 bool checkFirst(int Srow, int Scol)
	{
		if( First == true)
		{
			if(listPoint.Count == 0)
			{
				if(point[0] == new Vector2(Srow,Scol))
				{
					First = false;
					return true;
				}
				return false;
			}
		}
		return true;
	}
}
