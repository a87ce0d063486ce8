/*
 * Runs a path-drawing puzzle on a 6x6 grid whose outer ring is a border. The player drags from the
 * first numbered cell through free cells that are side by side with the last one. The player wins
 * by covering all sixteen inner cells, reaching the five numbered cells in order and ending on the
 * last one. Start calls Lmap, which picks one of six fixed orderings of the inner cells, flattens
 * it (sometimes reversed) into WayOne and chooses five marker cells along it; callSave keeps these
 * per level in PlayerPrefs so a replayed level reuses them. Each frame, Update turns the pointer
 * into a grid cell, extends or backtracks listPoint and Map, and drains a timer, while OnGUI draws
 * the path, the timer and the buttons. Grid cells are Vector2 values whose x is the row and whose
 * y is the column.
 */
using UnityEngine;
using System.Collections.Generic;
public class MAP44 : MonoBehaviour {
	/// <summary>
	/// Prefab loaded from Resources "item" in Start; addItem clones it for every tile and marker
	/// sprite.
	/// </summary>
	private Object prefab_FlowNumber;
	
	   /// <summary>
	   /// Per-cell state indexed [row][col]: -1 means free and 1 means on the current path; only
	   /// rows and columns 1 to 4 are playable.
	   /// </summary>
	   public     int[][] Map;
	   /// <summary>
	   /// World-space centre of each cell, filled in Lmap, with z set to 10.
	   /// </summary>
	   public     Vector3[][] POS;
	   /// <summary>
	   /// Way[i][j] holds the (row, col) of step (i-1)*4+(j-1) of a layout, for i and j from 1 to
	   /// 4; converWay flattens it.
	   /// </summary>
	   public     Vector2[][] Way;
	   /// <summary>
	   /// The chosen layout as 16 cells in walking order, possibly reversed by converWay.
	   /// </summary>
	   public     Vector2[] WayOne;
	   public     Vector2[] WayOneSave;
	   /// <summary>
	   /// The five marker cells, sorted by setpoint into path order, so point[0] is where dragging
	   /// must start and point[4] where it must end.
	   /// </summary>
	   public     Vector2[] point;
		/// <summary>
		/// Marker indexes in the order the player reached them; checkWin requires this sequence
		/// never to decrease.
		/// </summary>
		public int []number;
	  /// <summary>
	  /// Last cell added to the path, or (-200, -200) when the path is empty; checknear treats that
	  /// value as next to any cell.
	  /// </summary>
	  private     Vector2 oldPos;
	  /// <summary>
	  /// cout counts the cells on the path; demNumber is the next slot of number to write and is
	  /// capped at 4.
	  /// </summary>
	  private     int cout, demNumber;
	  /// <summary>
	  /// Cell size in whole world units, set in Start from tile_h before Lmap reads it.
	  /// </summary>
	  private     int CELL_HEIGHT;
	  private     int CELL_WIDH;
	  /// <summary>
	  /// World coordinates of the grid's lower-left corner, chosen so the 6x6 grid is centred on
	  /// the origin.
	  /// </summary>
	  private     int MinX;
	  private     int MinY;
	  /// <summary>
	  /// Set by checkWin; Update loads the Win scene once it is true.
	  /// </summary>
	  private     bool win;
	  private     bool checkNear;
	   Vector3 pic01, pic02, pic03, pic04, pic05, back;
	 Touch touch;
	   /// <summary>
	   /// Layout number from 1 to 6, selecting setway1 to setway6; callSave overwrites it when the
	   /// level already has a save.
	   /// </summary>
	   int ramdomRoad;
	   int ROW=6;
	   int COL=6;
	   /// <summary>
	   /// True until the first cell is accepted, after which checkFirst stops requiring point[0].
	   /// </summary>
	   bool First=true;
	   public Texture touchArea0;
	  /// <summary>
	  /// Screen position of the touch highlight; -200 keeps it off screen when nothing is being
	  /// dragged.
	  /// </summary>
	  float positionx=-200,positiony=-200;
	   public Texture backGroundWhite;
	   public Texture backGroundWhiteCloud;
	   bool openReset=true;
	   public GUIStyle largeFont;
	   public Texture levelTexture;
	  /// <summary>
	  /// Visible world height, twice the orthographic size tx; dividing a world coordinate by size
	  /// and multiplying by Screen.height gives pixels.
	  /// </summary>
	  float size=2*Screen.height*0.155f;

	   public GUIStyle reSetRoad;
	   public GUIStyle SoundTexture;
	   public GUIStyle SoundOn;
	   public GUIStyle SoundOff;
	   public GUIStyle BackTexture;
	   public GUIStyle Help;
	public Texture timerBoder;
	public Texture timerRed;
	public Texture timerBlue;
	   float time,timeOld,timex;
	   /// <summary>
	   /// heightValueOld is the full width of the timer bar, and heightValue shrinks toward zero as
	   /// time passes.
	   /// </summary>
	   float heightValue,heightValueOld;
	   float startPointX,startPointX1,startPointY;
	   int seconds;
	   bool STime=true;
	   float a;
	   bool Onsound;
	float x, y;
	int mouse_col, mouse_row;
	float x1, y1;
	float tile_h, tx;
	
	float cellValue;
	/// <summary>
	/// openWin copies the "show" pref each frame and gates input and the timer; openTest latches
	/// false after the first win or loss so those scenes load only once.
	/// </summary>
	bool openWin, openTest;
	Color color;
	/// <summary>
	/// Cells of the drawn path in order, as (row, col).
	/// </summary>
	List<Vector2> listPoint;
	int ad,vx,vy,currenV;
	AudioSource soundChoise,soundTime,soundBackGround;
	public Texture2D LineBt,LineBt2;
	public Texture2D LineVat1,LineVat2;
	public Texture2D LineTron;
	public Texture2D Line1tron1,Line1tron2;
	public Texture2D LineCuoiVat1,LineCuoiVat2;
	/// <summary>
	/// An interstitial is requested in Start and shown on a win or a loss.
	/// </summary>
	GoogleMobileAdsDemoScript  ads=new GoogleMobileAdsDemoScript();
	void Start () {
		ads.RequestInterstitial ();
		PlayerPrefs.SetInt("show",1);
		largeFont = new GUIStyle();
		// Font size follows screen height, so the level label scales with the device.
		largeFont.fontSize = Screen.height / 27;
		largeFont.normal.textColor = Color.white;
		heightValue=heightValueOld=tile_h*1.7f;
		timeOld=time=timex= Time.time;
		seconds=30;
      	cout=0;
		// tile_h must be set before the cell sizes are taken from it, and those before Lmap runs;
		// a 720-wide screen gives tile_h of about 205.7 and cells of (int)(205.7/4) = 51 units.
		tile_h = Screen.width / 3.5f;
		heightValue=heightValueOld=tile_h*1.7f;
		timeOld = time = Time.time;
		seconds = 30;

		CELL_HEIGHT =(int) (tile_h /(ROW -2));
		CELL_WIDH = (int) (tile_h /(COL -2));
		
		// Purple, used for every path segment that drawto draws.
		color = new Color(128/255f, 0, 128/255f);
		// Random.Range with ints excludes the maximum, so this yields 1 to 6, one value per setway
		// method.
		ramdomRoad = Random.Range (1, 7);
		prefab_FlowNumber = Resources.Load("item");
		if (prefab_FlowNumber == null) {
			Debug.Log ("null hinh anh");
		}
		// Builds the grid, picks the path and markers, and spawns the marker sprites; ramdomMAP
		// then adds a plain tile on each inner cell.
		Lmap(6,6);
		oldPos = new Vector2 (-200, -200);
		ramdomMAP();

		openWin = openTest = true;
		listPoint = new List<Vector2> ();

		// Setting the orthographic size to tx (half the visible height in world units) makes the
		// size-based conversions in Update and drawto match the camera.
		Camera camera = (Camera)this.GetComponent(typeof(Camera));
		camera.orthographic = true;
		camera.orthographicSize = tx;

		// startPointX and startPointX1 are the screen x of the edges of columns 1 and 5;
		// startPointY is the screen y of row 5's edge raised by half a tile, which places the
		// timer bar and level label above the grid.
		startPointX = (1 * CELL_HEIGHT + MinX) / size * Screen.width/(Screen.width*1f/Screen.height)+(Screen.width/2);
		startPointX1 = (5 * CELL_HEIGHT + MinX) / size * Screen.width/(Screen.width*1f/Screen.height)+(Screen.width/2) ;
		startPointY =(5 * CELL_HEIGHT + MinX) / -size * Screen.height+(Screen.height/2)- 2*tile_h/4;

		// A missing "sound" key reads as 0, so sound starts on; 0 stands for on and 1 for off.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			Onsound = true;
			SoundTexture=SoundOn;
		} else {
			Onsound = false;
			SoundTexture=SoundOff;
		}

		// Pausing the AudioListener silences all audio at once.
		AudioListener.pause = !Onsound;
	}
	/// <summary>
	/// Runs before Start, so the line textures, the audio sources and tx are ready when Start sets
	/// up the camera. The object needs at least three AudioSource components, taken in component
	/// order as background, timer and click.
	/// </summary>
	void Awake()
	{
		LineBt = (Texture2D)Resources.Load("road/bt");
		LineBt2 = (Texture2D)Resources.Load("road/bt2");
		LineVat1 = (Texture2D)Resources.Load ("road/vat1nua");
		LineVat2 = (Texture2D)Resources.Load ("road/vat1nua2");
		LineCuoiVat1 = (Texture2D)Resources.Load ("road/cuoivat1nua");
		LineCuoiVat2 = (Texture2D)Resources.Load ("road/cuoivat1nua2");
		LineTron = (Texture2D)Resources.Load ("road/bt2");
		Line1tron1 = (Texture2D)Resources.Load ("road/1tron1");
		Line1tron2 = (Texture2D)Resources.Load ("road/1tron2");
		AudioSource[] aSources=GetComponents<AudioSource>();
		soundBackGround=aSources[0];
		soundTime=aSources[1];
		soundChoise=aSources[2];
		tx = Screen.height * 0.155f;
	}
	/// <summary>
	/// White bands along the top, the bottom and both sides frame the grid. The path is drawn only
	/// when it has at least two cells and play is open.
	/// </summary>
	void OnGUI () {
		GUI.color = Color.white;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height/5), backGroundWhite);
		GUI.DrawTexture (new Rect (0, Screen.height-Screen.height/5, Screen.width, tile_h*1.25f), backGroundWhite);

		GUI.DrawTexture (new Rect (0, 0, Screen.width/40, Screen.height), backGroundWhite);
		GUI.DrawTexture (new Rect (Screen.width-Screen.width/40, 0, Screen.width/40, Screen.height), backGroundWhite);
		if (listPoint.Count > 1 && openWin) {
						drawALine ();
				}

		// Back, reset and sound buttons sit side by side at 82% of the screen height, each 0.3 of
		// the screen width wide, with reset in the middle.
		if (GUI.Button (new Rect (Screen.width/2-0.15f*Screen.width, Screen.height*0.82f, Screen.width*0.3f, Screen.width*0.3f),"", reSetRoad)) {
			// Reset only applies while play is open, but the click sound plays either way.
			if(openWin)
			reset ();
			if(Onsound){
				soundChoise.Play();
			}
		}

		if (GUI.Button (new Rect (Screen.width/2-0.15f*Screen.width+Screen.width*0.3f, Screen.height*0.82f, Screen.width*0.3f, Screen.width*0.3f),"", SoundTexture)) {
			// Toggling saves the choice to PlayerPrefs, so Start restores it next time.
			Onsound=!Onsound;
			
			if(Onsound){
				SoundTexture=SoundOn;
				PlayerPrefs.SetInt("sound",0);
			}else{
				SoundTexture=SoundOff;
				PlayerPrefs.SetInt("sound",1);
			}
			AudioListener.pause = !Onsound;
			
		}

		if (GUI.Button (new Rect (Screen.width/2-0.15f*Screen.width-Screen.width*0.3f, Screen.height*0.82f, Screen.width*0.3f, Screen.width*0.3f),"", BackTexture)) {
			if(Onsound){
				soundChoise.Play();
			}
			// Loads the Confirm scene on top of this one instead of replacing it.
			if(openWin)
			Application.LoadLevelAdditive("Confirm");
		}
		GUI.DrawTexture (new Rect (positionx, positiony, Screen.width / 3, Screen.width / 3),touchArea0);

		// Red shows the full timer length and blue, drawn over it, the remaining heightValue; the
		// border texture frames both.
		GUI.DrawTexture (new Rect (startPointX+heightValueOld/3.9f,startPointY+Screen.height/80-Screen.height/100, heightValueOld/1.4f-heightValueOld/10, Screen.height / 27), timerRed);
			GUI.DrawTexture (new Rect (startPointX+heightValueOld/3.9f, startPointY+Screen.height/80-Screen.height/100, heightValue/1.4f-heightValueOld/10, Screen.height / 27), timerBlue);
			
		GUI.DrawTexture (new Rect (startPointX, startPointY-Screen.height / 100, heightValueOld-heightValueOld/10, tile_h/3), timerBoder);

		GUI.DrawTexture (new Rect (startPointX1-tile_h, startPointY-Screen.height / 50, tile_h, Screen.height / 17), levelTexture);
		// Shows the current level number, read from the "curren" pref.
		GUI.Label (new Rect (startPointX1-tile_h/3,  startPointY+Screen.height/110-Screen.height / 50, tile_h*0.8f, Screen.height / 20), PlayerPrefs.GetInt("curren").ToString(),largeFont);
	

	
	}
	void Update () {
		// Reading "show" every frame means that writing any value other than 1 to it pauses input
		// and the timer.
		if (PlayerPrefs.GetInt ("show") == 1) {
			openWin=true;
			}else {
			openWin=false;		
			}
	

		time = Time.time;
				// Each step removes heightValueOld/seconds/10, so with seconds = 30 the bar
				// empties in 300 steps of at least 0.1 s, about 30 seconds.
				if (time - timeOld >= 0.1f && heightValue > 0&&openWin) {
						heightValue -= heightValueOld / seconds / 10;
						timeOld = time;			
				}
		// The loss fires once the bar drops below a tenth of its length, after more than 270
		// steps, about 27 seconds; clearing openTest stops it from firing again.
		if (heightValue < heightValueOld / 10&& openTest) {
			Application.LoadLevelAdditive("lost");	
			ads.ShowInterstitial (); 

					oldPos = new Vector2 (-200, -200);
					openWin=false;
					openTest=false;
		}

		// win is recomputed only when a cell is added, so this fires on the frame that completes a
		// valid path.
		if (win&&openWin&&openTest) {
			Application.LoadLevelAdditive("Win");
			ads.ShowInterstitial (); 
				oldPos = new Vector2 (-200, -200);
				openWin=false;
				openTest=false;
		}

		// Once play is closed, the timer sound is stopped.
		if (!openWin) {


						STime = false;
				
						
						soundTime.Stop();

				}
		if (touch.phase == TouchPhase.Began && Input.GetMouseButton (0) && openWin) {
			// Turns pixels into world units: dividing by the screen size and scaling x by the
			// aspect ratio gives units of screen height centred on zero, and multiplying by 2*tx
			// gives world coordinates. For example, a tap at the screen centre gives x = y = 0, so
			// mouse_col = (0 + 153) / 51 = 3 with 51-unit cells.
			x = (Input.mousePosition.x - Screen.width / 2) / Screen.width * (Screen.width*1f/Screen.height);
			y = (Input.mousePosition.y - Screen.height / 2) / Screen.height;
			x*=2*tx;
			y*=2*tx;

			// Truncating to int maps each cell's span to its index; the border indexes 0 and 5 and
			// anything outside the grid are rejected next.
			mouse_col = (int)((x - MinX) / CELL_WIDH);
			mouse_row = (int)((y - MinY) / CELL_HEIGHT);

			// Only inner cells pass, and before the path starts only point[0] does. The column
			// bound uses ROW, which equals COL here.
			if (mouse_row < ROW-1 && mouse_row > 0 && mouse_col < ROW-1 && mouse_col > 0&&checkFirst(mouse_row,mouse_col)) {

        			// checknear reports through the checkNear field instead of a return value, so
        			// it must run right before that field is read.
        			checknear(mouse_row,mouse_col,(int)oldPos.x,(int)oldPos.y);
        			if(checkNear){
					// A free cell extends the path; cout, Map, listPoint and oldPos change
					// together to keep them consistent.
					if (Map [mouse_row] [mouse_col] == - 1) {
						
						Vector3 pos = new Vector3 (MinX + mouse_col * CELL_WIDH + CELL_WIDH / 2, MinY + mouse_row * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
							
						cout++;
						Map [mouse_row] [mouse_col] = 1;
						listPoint.Add (new Vector2 (mouse_row, mouse_col));
						// When the cell is a marker, its index goes into the next slot of number;
						// the cap keeps demNumber inside the five-slot array.
						for (int i=0; i<point.Length; i++) {
							if(mouse_row==point[i].x&&mouse_col==point[i].y){
								number[demNumber]=i;
								if(demNumber<4){
									demNumber++;}
							}
						}
						oldPos=new Vector2 (mouse_row, mouse_col);
						// With 4x4 inner cells the threshold is 14; a full win still needs all 16
						// cells, which checkWin checks.
						if (cout >= (ROW-2)*(COL-2)-2) {
							checkWin ();
						}
					}
				
					else 	if (checkBack (mouse_row, mouse_col)) {
						// Backtracking: touching the cell before the last removes the last one,
						// and gives back its slot in number if it was a marker.
						for (int i=0; i<point.Length; i++){
						if(point[i]==new Vector2 (listPoint [listPoint.Count - 1].x, listPoint [listPoint.Count - 1].y)&&demNumber>0){	demNumber--;}
						}
						cout--;
						// The cell is freed and oldPos steps back before RemoveAt, because both
						// read the tail of listPoint.
						Map [(int)listPoint [listPoint.Count - 1].x][(int)listPoint [listPoint.Count - 1].y] = -1;
						oldPos=listPoint[listPoint.Count - 2];
						listPoint.RemoveAt(listPoint.Count - 1);
					}
        			}
		}
		}

		// While dragging, keeps the highlight on the last path cell, using mouse_row and mouse_col
		// from the last time the pointer was converted.
		if (Input.GetMouseButton (0) && listPoint.Count > 0&&openWin) {

			if(mouse_row < ROW-1 && mouse_row > 0 && mouse_col < ROW-1 && mouse_col > 0){
				x1 = listPoint [listPoint.Count - 1].y*CELL_HEIGHT+MinX; 
				y1 = listPoint [listPoint.Count - 1].x*CELL_HEIGHT+MinX; 

				x1 = x1 / size;
				y1 = -y1 / size;

				// Turns the cell's world corner into pixels through size and Screen.height, then
				// subtracts Screen.width/6, half of the width/3 square drawn in OnGUI.
				positionx = x1 * Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)+CELL_HEIGHT+CELL_HEIGHT/2 - Screen.width / 6;
				positiony = y1 * Screen.height+(Screen.height/2) -CELL_HEIGHT-CELL_HEIGHT/2 - Screen.width / 6;
			}
		} 
		else if (Input.GetMouseButtonUp (0)&&listPoint.Count>0) {
			// Releasing the button moves the highlight off screen.
			positionx=-200;
			positiony=-200;
			}
	}
	
	/// <summary>
	/// Clones the item prefab as a child of this object, so reset can destroy every spawned sprite.
	/// It applies sprite "item"+type (0 is the plain tile, 1 to 5 the markers) and scales the
	/// object so the sprite's bounds span width by height world units; Mathf.Abs keeps both scales
	/// positive.
	/// </summary>
	private void addItem(int type, Vector3 pos, int width, int height) {
		GameObject flowInObject = Instantiate(this.prefab_FlowNumber) as GameObject;
		flowInObject.transform.parent = this.transform;
		flowInObject.transform.position = pos;
		Sprite flowSprite = Resources.Load("item" + type, typeof(Sprite)) as Sprite;
		flowInObject.GetComponent<SpriteRenderer> ().sprite = flowSprite;
		flowInObject.transform.localScale = new Vector3 (Mathf.Abs (width * 1.0f / flowSprite.bounds.size.x-0.003f), Mathf.Abs (-height * 1.0f / flowSprite.bounds.size.y+0.003f), 1f);
	}
	/// <summary>
	/// Must run after the cell sizes are set, because MinX, MinY, cellValue and every POS entry
	/// come from them. Allocates the grid with every cell free, then fills Way, WayOne and point
	/// for the layout in ramdomRoad.
	/// </summary>
	void Lmap(int row,int col){
		number = new int[5];
		point = new Vector2[5];
		Map=new int[row][];
		POS=new Vector3[row][];
		Way=new Vector2[row][];
		WayOne=new Vector2[(row-2)*(col-2)];
		WayOneSave=new Vector2[56];
		ROW=row;
		COL=col;
		// Centres the grid: 6 columns of 51 units give MinX = -153.
		MinX=-col*CELL_WIDH / 2;
		MinY=-row*CELL_HEIGHT / 2;
		// Works out to -CELL_HEIGHT * Screen.height / size, one cell's height in screen pixels
		// with a negative sign; for example, 51 * 1280 / 396.8 gives about -164.5.
		cellValue = (CELL_HEIGHT+MinX ) * Screen.height / -size - MinX / -size * Screen.height ;
		for (int n = 0; n<row; n++) {
						Map [n] = new int[col];
						POS [n]=new Vector3[col];
			Way[n]=new Vector2[col];
						for (int m = 0; m<col; m++) {
								Map [n] [m] = -1;
								POS [n] [m]=new Vector3();
								POS [n][m].x=MinX + m * CELL_WIDH + CELL_WIDH / 2;
								POS [n][m].y=MinY + n * CELL_HEIGHT + CELL_HEIGHT / 2; 
								POS [n][m].z=10;
				}
			
		}

					if (ramdomRoad == 1) {
							setway1 ();
						} else if (ramdomRoad == 2) {
							setway2 ();
						} else if (ramdomRoad == 3) {
							setway3 ();
						} else if (ramdomRoad == 4) {
							setway4 ();
						} else if (ramdomRoad == 5) {
							setway5 ();
						} else if (ramdomRoad == 6) {
							setway6 ();
						}
			
				// setpoint needs WayOne, which the setway call has just filled through converWay.
				setpoint ();
		

	}
	/// <summary>
	/// Spawns one plain tile sprite at the centre of each inner cell.
	/// </summary>
	private void ramdomMAP(){
				
				for (int i = 1; i  < ROW-1; i++) {
						for (int j = 1; j  < COL-1; j++) {
								addItem (0, POS [i] [j], CELL_WIDH, CELL_HEIGHT);
							}
					
			
		}
		
	}
	/// <summary>
	/// Calls callSave first so the markers use this level's saved positions when a save exists;
	/// each marker's world centre is worked out from its (row, col) the same way as POS, and marker
	/// 1 is drawn narrower.
	/// </summary>
	private void setMap1(){
		callSave ();
		pic01 = new Vector3 (MinX + point [0].y * CELL_WIDH+ CELL_WIDH / 2, MinY +point [0].x * CELL_HEIGHT+ CELL_HEIGHT / 2, 10);
		pic02 = new Vector3 (MinX + point [1].y * CELL_WIDH+ CELL_WIDH / 2, MinY + point [1].x * CELL_HEIGHT+ CELL_HEIGHT / 2, 10);
		pic03 = new Vector3 (MinX + point [2].y * CELL_WIDH + CELL_WIDH / 2, MinY + point [2].x * CELL_HEIGHT+ CELL_HEIGHT / 2, 10);
		pic04 = new Vector3 (MinX + point [3].y * CELL_WIDH + CELL_WIDH / 2, MinY + point [3].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		pic05 = new Vector3 (MinX + point [4].y * CELL_WIDH + CELL_WIDH / 2, MinY + point [4].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
		addItem (1, pic01, CELL_WIDH / 3, CELL_HEIGHT*3/4);
		addItem (2, pic02, CELL_WIDH / 2, CELL_HEIGHT*3/4);
		addItem (3, pic03, CELL_WIDH / 2, CELL_HEIGHT*3/4);
		addItem (4, pic04, CELL_WIDH / 2, CELL_HEIGHT*3/4);
		addItem (5, pic05, CELL_WIDH / 2, CELL_HEIGHT*3/4);

	}
	/// <summary>
	/// All three tests must pass: no inner cell is free, the marker indexes were recorded in
	/// non-decreasing order, and the path ends on point[4]. For example, number = {0,1,2,3,4}
	/// passes, while {0,2,1,3,4} fails because 2 comes before 1.
	/// </summary>
	public void checkWin(){
		win = true;
		for (int i = 1; i  < ROW-1; i++) {
						for (int j = 1; j  < COL-1; j++) {
								if (Map [i] [j] == -1) {
										win = false;
								
								}
						}
			
		}
		// Pairwise test: any later slot holding a smaller index than an earlier slot means the
		// markers were reached out of order.
		for (int i = 0; i < number.Length; i++) {
			Debug.Log(number[i]+"-");
				for(int j=i+1;j<number.Length;j++){
			if (number[i]>number[j]){
			win=false;
				}
				}
		}
		if (listPoint [listPoint.Count - 1] != point [4]) {
				win = false;
				}

	}


		/// <summary>
		/// Each setway method stores a fixed ordering of the 16 inner cells in which every step
		/// moves to a cell sharing a side; this one runs from (1,1) to (4,1).
		/// </summary>
		public	void setway1(){
		Way [1] [1] = new Vector2 (1, 1);
		Way [1] [2] = new Vector2 (1, 2);
		Way [1] [3] = new Vector2 (2, 2);
		Way [1] [4] = new Vector2 (2, 1);
			
		
		Way [2] [1] = new Vector2 (3, 1);
		Way [2] [2] = new Vector2 (3, 2);
		Way [2] [3] = new Vector2 (3, 3);
		Way [2] [4] = new Vector2 (2, 3);
		
		
		
		Way [3] [1] = new Vector2 (1, 3);
		Way [3] [2] = new Vector2 (1, 4);
		Way [3] [3] = new Vector2 (2, 4);
		Way [3] [4] = new Vector2 (3, 4);

		Way [4] [1] = new Vector2 (4, 4);
		Way [4] [2] = new Vector2 (4, 3);
		Way [4] [3] = new Vector2 (4, 2);
		Way [4] [4] = new Vector2 (4, 1);
	
		converWay ();
		
	}
	/// <summary>
	/// Runs from (2,4) to (4,3); like the others, it calls converWay last so that WayOne matches
	/// Way.
	/// </summary>
	public void setway2(){
		Way [1] [1] = new Vector2 (2, 4);
		Way [1] [2] = new Vector2 (1, 4);
		Way [1] [3] = new Vector2 (1, 3);
		Way [1] [4] = new Vector2 (2, 3);
		
		Way [2] [1] = new Vector2 (2, 2);
		Way [2] [2] = new Vector2 (1, 2);
		Way [2] [3] = new Vector2 (1, 1);
		Way [2] [4] = new Vector2 (2, 1);

		Way [3] [1] = new Vector2 (3, 1);
		Way [3] [2] = new Vector2 (4, 1);
		Way [3] [3] = new Vector2 (4, 2);
		Way [3] [4] = new Vector2 (3, 2);
 		
		Way [4] [1] = new Vector2 (3, 3);
		Way [4] [2] = new Vector2 (3, 4);
		Way [4] [3] = new Vector2 (4, 4);
		Way [4] [4] = new Vector2 (4, 3);

		converWay ();

	}

		/// <summary>
		/// Runs from (4,4) to (3,2).
		/// </summary>
		public void setway3(){
		Way [1] [1] = new Vector2 (4, 4);
		Way [1] [2] = new Vector2 (4, 3);
		Way [1] [3] = new Vector2 (3, 3);
		Way [1] [4] = new Vector2 (3, 4);

		Way [2] [1] = new Vector2 (2, 4);
		Way [2] [2] = new Vector2 (1, 4);
		Way [2] [3] = new Vector2 (1, 3);
		Way [2] [4] = new Vector2 (2, 3);

		Way [3] [1] = new Vector2 (2, 2);
		Way [3] [2] = new Vector2 (1, 2);
		Way [3] [3] = new Vector2 (1, 1);
		Way [3] [4] = new Vector2 (2, 1);

		Way [4] [1] = new Vector2 (3, 1);
		Way [4] [2] = new Vector2 (4, 1);
		Way [4] [3] = new Vector2 (4, 2);
		Way [4] [4] = new Vector2 (3, 2);
	
		converWay ();
	}

		/// <summary>
		/// Runs from (4,4) to (3,2) along a different route than setway3.
		/// </summary>
		public void setway4(){
		Way [1] [1] = new Vector2 (4, 4);
		Way [1] [2] = new Vector2 (4, 3);
		Way [1] [3] = new Vector2 (4, 2);
		Way [1] [4] = new Vector2 (4, 1);

		Way [2] [1] = new Vector2 (3, 1);
		Way [2] [2] = new Vector2 (2, 1);
		Way [2] [3] = new Vector2 (1, 1);
		Way [2] [4] = new Vector2 (1, 2);

		Way [3] [1] = new Vector2 (2, 2);
		Way [3] [2] = new Vector2 (2, 3);
		Way [3] [3] = new Vector2 (1, 3);
		Way [3] [4] = new Vector2 (1, 4);

		Way [4] [1] = new Vector2 (2, 4);
		Way [4] [2] = new Vector2 (3, 4);
		Way [4] [3] = new Vector2 (3, 3);
		Way [4] [4] = new Vector2 (3, 2);

		converWay ();
	}

	/// <summary>
	/// Runs from (4,1) to (1,1).
	/// </summary>
	public void setway5(){
		Way [1] [1] = new Vector2 (4, 1);
		Way [1] [2] = new Vector2 (4, 2);
		Way [1] [3] = new Vector2 (4, 3);
		Way [1] [4] = new Vector2 (4, 4);

		Way [2] [1] = new Vector2 (3, 4);
		Way [2] [2] = new Vector2 (3, 3);
		Way [2] [3] = new Vector2 (2, 3);
		Way [2] [4] = new Vector2 (2, 4);
		
		Way [3] [1] = new Vector2 (1, 4);
		Way [3] [2] = new Vector2 (1, 3);
		Way [3] [3] = new Vector2 (1, 2);
		Way [3] [4] = new Vector2 (2, 2);
		
		Way [4] [1] = new Vector2 (3, 2);
		Way [4] [2] = new Vector2 (3, 1);
		Way [4] [3] = new Vector2 (2, 1);
		Way [4] [4] = new Vector2 (1, 1);

		converWay ();
	}
	/// <summary>
	/// Runs from (3,2) to (3,3).
	/// </summary>
	public void setway6(){
		Way [1] [1] = new Vector2 (3, 2);
		Way [1] [2] = new Vector2 (4, 2);
		Way [1] [3] = new Vector2 (4, 1);
		Way [1] [4] = new Vector2 (3, 1);

		Way [2] [1] = new Vector2 (2, 1);
		Way [2] [2] = new Vector2 (1, 1);
		Way [2] [3] = new Vector2 (1, 2);
		Way [2] [4] = new Vector2 (2, 2);

		Way [3] [1] = new Vector2 (2, 3);
		Way [3] [2] = new Vector2 (1, 3);
		Way [3] [3] = new Vector2 (1, 4);
		Way [3] [4] = new Vector2 (2, 4);
		
		Way [4] [1] = new Vector2 (3, 4);
		Way [4] [2] = new Vector2 (4, 4);
		Way [4] [3] = new Vector2 (4, 3);
		Way [4] [4] = new Vector2 (3, 3);
	
		converWay ();
	}
	/// <summary>
	/// Rerolls all five picks until checkPoint accepts them: no pick on the path's first or last
	/// cell, no duplicates and no two picks side by side. The path's two ends are then forced into
	/// slots 0 and 4, and the loop below sorts by position in WayOne, so point[0] is the start even
	/// when converWay reversed the path.
	/// </summary>
	public void setpoint(){
		for(int i=0;i<point.Length;i++){
			int ramdomPoint=Random.Range(0,(ROW-2)*(COL-2));	
			point[i]=WayOne[ramdomPoint];
			
		}										  
		while(checkPoint()) {
			
			for(int i=0;i<point.Length;i++){
				int ramdomPoint=Random.Range(0,(ROW-2)*(COL-2));	
				point[i]=WayOne[ramdomPoint];
				
			}
		}
		point [0] = Way [1] [1];
		point [4] = Way [4] [4];
		// Selection by path order: walking WayOne, each cell found among point[dem..4] is swapped
		// into slot dem. For example, points at path indexes {0, 9, 3, 12, 15} become {0, 3, 9,
		// 12, 15}.
		int dem = 0;
		for (int j=0; j<(ROW-2)*(COL-2); j++) {
			for (int i=dem; i<point.Length; i++) {
				if (WayOne [j] == point [i]) {
					point [i] = point[dem];
					point [dem]=WayOne [j];		
					dem++;
				}
			}
		}
		// Stores this layout for the level, or, if the level already has a save, replaces
		// ramdomRoad and the points with the stored ones.
		callSave ();

		setMap1 ();

	}
	/// <summary>
	/// Sets checkNear when (p1x, p1y) is one step from (p2x, p2y) in the same row or column, or
	/// when no cell has been chosen yet; a diagonal step or the same cell leaves it false.
	/// </summary>
	public void  checknear(int p1x,int p1y,int p2x,int p2y){
		checkNear=false;
		if (oldPos == new Vector2 (-200, -200)) {
				checkNear=true;	}
         if(p1x==p2x&&(Mathf.Abs(p1y-p2y)==1)){
			 checkNear=true;	}
         if(p1y==p2y&&(Mathf.Abs(p1x-p2x)==1)){
			 checkNear=true;	}


	}
	/// <summary>
	/// True when the touched cell is on the path and is the one before the last, meaning the player
	/// dragged back one step. It reads mouse_row and mouse_col, which Update passes in as x and y.
	/// </summary>
	public bool checkBack(int x,int y){
		if (listPoint.Count>1&&Map [mouse_row] [mouse_col] == 1 && listPoint [listPoint.Count - 2] == new Vector2 (x,y)) {
			return true;	
		}
		return false;				
	}
	/// <summary>
	/// Returns true to reject a set of picks. The last-cell index uses ROW on both sides, which
	/// matches (ROW-2)*(COL-2)-1 while the grid is square.
	/// </summary>
	private  bool checkPoint(){

		for (int i = 0; i<point.Length; i++) {
						if (point [i] == WayOne [(ROW-2)*(ROW-2)-1]) {
								return true;
						}
			if (point [i] == WayOne [0]) {
				return true;
			}
			for(int j=i+1;j<point.Length;j++){
				if (point [i] == point [j]) {
					return true; }
				if (point[i].y==point[j].y&&Mathf.Abs(point[i].x-point[j].x)==1){
					return true;}
				if (point[i].x==point[j].x&&Mathf.Abs(point[i].y-point[j].y)==1){
					return true;}}

				}
			
			
	return false;
	}
	/// <summary>
	/// Draws one segment per consecutive pair, so n cells give n-1 segments.
	/// </summary>
	private void drawALine() {
		for ( int i = 0; i < listPoint.Count - 1; i ++ ) {
			drawto(i, i + 1);
		}
	}
	
	/// <summary>
	/// Picks a segment texture from the shape of the path around the segment, stores it in
	/// Drawling.lineTex, then calls Drawling.DrawLine. A two-cell path uses LineBt2 and the first
	/// segment uses Line1tron2. The last segment uses a LineCuoiVat texture at a turn and
	/// Line1tron1 on a straight run. Middle segments use LineVat at turns and LineBt on straight
	/// runs.
	/// </summary>
	private void drawto(int i, int j) {
		if (listPoint.Count == 2) {
		Drawling.lineTex = LineBt2;
		} else if (i == 0) {
			Drawling.lineTex =  Line1tron2;
		} else if (j == listPoint.Count-1) {
	
			// A turn means listPoint[i-1] and listPoint[j] differ in both row and column; which of
			// the two textures applies depends on that diagonal and on whether the turn cell
			// shares a row with listPoint[j].
			if (listPoint[i-1].x != listPoint[j].x && listPoint[i-1].y != listPoint[j].y)
			{
				if (listPoint[i-1].x  - listPoint[j].x == -1 && listPoint[i-1].y - listPoint[j].y == -1) {
					if(listPoint[i].x - listPoint[j].x ==0){
					Drawling.lineTex =LineCuoiVat2;
							}else{Drawling.lineTex =  LineCuoiVat1;}

			}
			else if (listPoint[i-1].x - listPoint[j].x == 1 && listPoint[i-1].y - listPoint[j].y == -1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineCuoiVat1;
				}else{	Drawling.lineTex = LineCuoiVat2;}
			}
			else if (listPoint[i-1].x - listPoint[j].x == -1 && listPoint[i-1].y - listPoint[j].y == 1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineCuoiVat1;
				}else{	Drawling.lineTex =  LineCuoiVat2;}
			}
			else if (listPoint[i-1].x - listPoint[j].x == 1 && listPoint[i-1].y - listPoint[j].y == 1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineCuoiVat2;
				}else{	Drawling.lineTex =  LineCuoiVat1;}
			}	
			}else{
					Drawling.lineTex =  Line1tron1;
			}
			}
		else{
			if (listPoint[i-1].x != listPoint[j].x && listPoint[i-1].y != listPoint[j].y)
			{
			
			if (listPoint[i-1].x  - listPoint[j].x == -1 && listPoint[i-1].y - listPoint[j].y == -1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineVat2;
				}else{	Drawling.lineTex =  LineVat1;}
				}
			else if (listPoint[i-1].x - listPoint[j].x == 1 && listPoint[i-1].y - listPoint[j].y == -1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineVat1;
				}else{	Drawling.lineTex =  LineVat2;}
			}
			else if (listPoint[i-1].x - listPoint[j].x == -1 && listPoint[i-1].y - listPoint[j].y == 1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineVat1;
				}else{	Drawling.lineTex =  LineVat2;}
			}
			else if (listPoint[i-1].x - listPoint[j].x == 1 && listPoint[i-1].y - listPoint[j].y == 1) {
					if(listPoint[i].x - listPoint[j].x ==0){
						Drawling.lineTex =  LineVat2;
				}else{	Drawling.lineTex =  LineVat1;}
			}
			
		}
		else{
					Drawling.lineTex =  LineBt;
				}}


		// Each endpoint is a cell's world corner (col*CELL_HEIGHT+MinX, row*CELL_HEIGHT+MinX)
		// turned into GUI pixels, with rows flipped by the negative divisor because GUI y grows
		// downward. The endpoints are shifted by one or two thirds of cellValue according to the
		// step direction, and the width is cellValue/3.
		if (listPoint [i].x - listPoint [i + 1].x == -1) {
						Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)-2*cellValue/3, (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height +(Screen.height/2)+cellValue/3), new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)-2*cellValue/3, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height +(Screen.height/2)+cellValue/3),color, cellValue/3); 
		
				} else if (listPoint [i].y - listPoint [i + 1].y == -1) {
						Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)-cellValue/3, (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height+(Screen.height/2)+cellValue/3), new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2) -cellValue/3, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height+(Screen.height/2)+cellValue/3),color, cellValue/3); 

				} else if (listPoint [i].x - listPoint [i + 1].x == 1) {
						Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)-cellValue/3, (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height +(Screen.height/2)+2*cellValue/3), new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)-cellValue/3, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height+(Screen.height/2)+2*cellValue/3),color, cellValue/3); 

				} else if (listPoint [i].y - listPoint [i + 1].y == 1) {
						Drawling.DrawLine (new Vector2 ((listPoint [i].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2)-2*cellValue/3, (listPoint [i].x * CELL_HEIGHT + MinX) / -size * Screen.height +(Screen.height/2)+2*cellValue/3), new Vector2 ((listPoint [i + 1].y * CELL_HEIGHT + MinX) / size* Screen.width/(Screen.width*1f/Screen.height) + (Screen.width/2) -2*cellValue/3, (listPoint [i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height +(Screen.height/2)+2*cellValue/3),color, cellValue/3); 

				}
				
				
		}


	/// <summary>
	/// Frees the last path cell in Map and respawns its plain tile, plus a half-cell marker sprite
	/// when the cell is one of the five points; listPoint, cout and oldPos are left as they are.
	/// </summary>
	public void insert(){
		back = new Vector3 (MinX + listPoint [listPoint.Count - 1].y * CELL_WIDH + CELL_WIDH / 2, MinY + listPoint [listPoint.Count - 1].x * CELL_HEIGHT+ CELL_HEIGHT / 2, 10);
		Map [(int)listPoint [listPoint.Count - 1].x] [(int)listPoint [listPoint.Count - 1].y] = -1;
				for (int pi = 0; pi<point.Length; pi++){
						if (new Vector2 (listPoint [listPoint.Count - 1].x, listPoint [listPoint.Count - 1].y) == point [pi]) {
								addItem (pi + 1, back, CELL_WIDH / 2, CELL_HEIGHT / 2);
						}
				}
				addItem (0, back, CELL_WIDH, CELL_HEIGHT);
		
	}
	/// <summary>
	/// Flattens Way row by row into WayOne, so Way[i][j] goes to index (j-1)+(i-1)*4. Half the time
	/// it then swaps entries i and 15-i for i below 8, which reverses all 16, so the same layout
	/// can be walked from either end.
	/// </summary>
	public void converWay(){
				for (int i = 1; i<ROW-1; i++) {
						for (int j = 1; j<COL-1; j++) {
								WayOne [ j - 1+(i-1)*(ROW-2)] = Way [i] [j];
								
						}
				}
				if (Random.Range (0, 2) == 1) {
						for (int i = 0; i<8; i++) {
								Vector2 temp = WayOne [i];
								WayOne [i] = WayOne [(ROW-2)*(COL-2) - i - 1];
								WayOne [(ROW-2)*(COL-2) - i - 1] = temp;
								
						}
				} 			
	}
		/// <summary>
		/// Returns to the state right after Start without choosing a new layout or restarting the
		/// timer. It destroys the spawned sprites, respawns the markers (reloaded by callSave) and
		/// the tiles, and clears the path, the marker order and Map. Destroy takes effect at the
		/// end of the frame, so the old children still exist while the new ones are added.
		/// </summary>
		void reset(){
		positionx=-200;
		positiony=-200;
		cout = 0;
		foreach (Transform child in transform) {
			Destroy (child.gameObject);
		}
		setMap1 ();
		ramdomMAP ();
		oldPos = new Vector2 (-200, -200);
		number=new int[5];
		demNumber=0;
		listPoint.Clear();
		First=true;
		for (int i = 0; i < ROW; i++) {
			for (int j = 0; j < COL; j++) {
				Map[i][j]=-1;			
			
			}
		}					
		}
	/// <summary>
	/// The key is "saveroad" plus the current level number; the value is ramdomRoad followed by the
	/// ten marker coordinates, 11 fields joined with '-'. Coordinates come from WayOne or an
	/// earlier save, so they are 1 to 4 and never contain the separator.
	/// </summary>
	void callSave(){
		if (!PlayerPrefs.HasKey ("saveroad" + PlayerPrefs.GetInt ("curren").ToString ())) {
						PlayerPrefs.SetString ("saveroad" + PlayerPrefs.GetInt ("curren").ToString (), ramdomRoad + "-" + point [0].x + "-" + point [0].y + "-" + point [1].x + "-" + point [1].y + "-" + point [2].x + "-" + point [2].y + "-" + point [3].x + "-" + point [3].y + "-" + point [4].x + "-" + point [4].y);
				} else {
						string save = PlayerPrefs.GetString ("saveroad" + PlayerPrefs.GetInt ("curren").ToString ());
						string[] saveChar = save.Split ('-');
						ramdomRoad = int.Parse (saveChar [0]);
						point [0].x = float.Parse (saveChar [1]);
						point [0].y = float.Parse (saveChar [2]);
						point [1].x = float.Parse (saveChar [3]);
						point [1].y = float.Parse (saveChar [4]);
						point [2].x = float.Parse (saveChar [5]);
						point [2].y = float.Parse (saveChar [6]);
						point [3].x = float.Parse (saveChar [7]);
						point [3].y = float.Parse (saveChar [8]);
						point [4].x = float.Parse (saveChar [9]);
						point [4].y = float.Parse (saveChar [10]);
				}

						
						
		}
	/// <summary>
	/// Until the first cell is placed, only point[0] is accepted, and accepting it clears First; if
	/// First is still set but the path is not empty, any cell passes.
	/// </summary>
	private bool checkFirst(int Srow, int Scol){
		if (!First) {
			return true;		
		} else {		
				if (listPoint.Count == 0) {	
					if (point [0] == new Vector2 (Srow, Scol)) {
					First=false;
						return true;}
				return false;
				}
				return true;	
		}
	}
  }
