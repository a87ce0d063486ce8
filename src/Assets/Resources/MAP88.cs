/*
 * Runs one level of a path-drawing puzzle on a 10 by 10 grid whose inner 8 by 8 cells hold tiles,
 * walls and twelve numbered points. At startup, Lmap fixes one of ten road layouts for the level
 * (kept in PlayerPrefs) and flattens it into WayOne. It then picks the numbered points and orders
 * them along that route, and setMap1 spawns the marker and wall sprites and marks the walls in
 * Map. Each frame, Update maps the held mouse position to a cell, extends or backtracks listPoint
 * by one orthogonal step, runs checkWin once enough cells are covered, and shrinks a countdown
 * that ends in a loss. OnGUI draws the frame, the purple path through Drawling, the timer, the
 * level number, and the reset, sound and back buttons, all reading the shared Map, listPoint,
 * point, number and cell-geometry fields.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Must sit on the camera's GameObject. Start casts GetComponent(typeof(Camera)), and Awake takes
/// the AudioSource components at indices 1 and 2 from the same object.
/// </summary>
public class MAP88 : MonoBehaviour
{
    /// <summary>
    /// Prefab loaded from Resources "item" in Start before Lmap runs. addItem clones it for every
    /// tile, marker and wall, so it must be loaded before any board is built.
    /// </summary>
    private Object prefab_FlowNumber;
    /// <summary>
    /// Occupancy per cell, indexed [row][col]: -1 is free and 1 is taken by the drawn path or a
    /// wall. The border rows and columns 0 and 9 stay -1, but Update only accepts rows and columns
    /// 1 to 8.
    /// </summary>
    public int[][] Map;
    /// <summary>
    /// World-space centre of each cell at z 10, filled by Lmap; ramdomMAP places a tile at each
    /// inner entry.
    /// </summary>
    public Vector3[][] POS;
    /// <summary>
    /// Route table for the chosen layout. Reading Way[1..8][1..8] row by row gives the route order,
    /// and each entry is a (row, col) cell. Every setwayN fills the first 58 slots (Way[1..7][1..8]
    /// plus Way[8][1] and Way[8][2]).
    /// </summary>
    public Vector2[][] Way;
    /// <summary>
    /// Way flattened to 64 entries by converWay. Entries 0 to 57 are the route, and 58 to 63 keep
    /// the default (0,0). Entries 0 and 57 are the two route ends, which setMap1 turns into walls.
    /// </summary>
    public Vector2[] WayOne;
    public Vector2[] WayOneSave;
    /// <summary>
    /// The twelve numbered cells as (row, col), put in route order by setpoint. The path must start
    /// on point[0] (checkFirst) and end on point[11] (checkWin).
    /// </summary>
    public Vector2[] point;
    /// <summary>
    /// Order in which numbered points were reached: number[k] = i means the k-th numbered point
    /// touched was point[i]. checkWin needs number[0..10] to be non-decreasing.
    /// </summary>
    public int[] number;
    /// <summary>
    /// Head of the path as (row, col). The sentinel (-200,-200) means no cell yet and makes
    /// checknear accept any cell.
    /// </summary>
    private Vector2 oldPos;
    /// <summary>
    /// Count of cells in the drawn path. It goes up on each step forward, down on each backtrack,
    /// and back to 0 in buttonRandom.
    /// </summary>
    private int cout;
    /// <summary>
    /// Numbered points passed so far, also the next write index into number. It is capped at 11 and
    /// stepped back when a numbered head cell is undone.
    /// </summary>
    private int demNumber;
    /// <summary>
    /// Cell size in world units, truncated to int: tile_h / 8. For example, Screen.width 1080 gives
    /// tile_h 308.57 and a cell of 38.
    /// </summary>
    private int CELL_HEIGHT;
    private int CELL_WIDH;
    /// <summary>
    /// Grid size including a one-cell border. Start uses these initial values for the cell size
    /// before Lmap assigns them, and several formulas take ROW where COL is meant, which only works
    /// while the two are equal.
    /// </summary>
    private int ROW = 10;
    private int COL = 10;
    /// <summary>
    /// Left and bottom world edge of the grid, -COL*CELL_WIDH/2 and -ROW*CELL_HEIGHT/2, so the grid
    /// is centred on the origin. With a 38-unit cell both are -190.
    /// </summary>
    private int MinX;
    private int MinY;
    /// <summary>
    /// Set only by checkWin; Update loads the win scene while it is true.
    /// </summary>
    private bool win;
    /// <summary>
    /// Output of checknear, read by Update right after the call.
    /// </summary>
    private bool checkNear;
    /// <summary>
    /// World positions of the twelve numbered markers, set by setMap1 from point. x comes from the
    /// column (point.y) and y from the row (point.x).
    /// </summary>
    private Vector3 pic01;
    private Vector3 pic02;
    private Vector3 pic03;
    private Vector3 pic04;
    private Vector3 pic05;
    private Vector3 pic06;
    private Vector3 pic07;
    private Vector3 pic08;
    private Vector3 pic09;
    private Vector3 pic10;
    private Vector3 pic11;
    private Vector3 pic12;
    /// <summary>
    /// World positions of the eight wall sprites. Walls 1 and 2 sit at the route ends; 3 to 8 sit
    /// at layout-specific cells that setMap1 and buttonRandom also mark as 1 in Map.
    /// </summary>
    private Vector3 picWall1;
    private Vector3 picWall2;
    private Vector3 picWall3;
    private Vector3 picWall4;
    private Vector3 picWall5;
    private Vector3 picWall6;
    private Vector3 picWall7;
    private Vector3 picWall8;
    /// <summary>
    /// Position used by insert to re-spawn sprites on the head cell.
    /// </summary>
    private Vector3 back;
    private Touch touch;
    /// <summary>
    /// Layout number 1 to 10, which selects setwayN and the matching wall set. Start draws it at
    /// random, but callSaveGetRoad and callSave replace it with the value stored for the current
    /// level.
    /// </summary>
    private int ramdomRoad;
    public Texture touchArea0;
    /// <summary>
    /// Sound on or off, persisted as PlayerPrefs "sound" (0 on, 1 off).
    /// </summary>
    private bool Onsound = true;
    /// <summary>
    /// Raw saved puzzle string and its '-' separated fields, filled when callSave reads back a
    /// stored level.
    /// </summary>
    private string saveroad;
    private string[] entries;
    public Texture backGroundWhite;
    public Texture backGroundWhitex;
    public Texture backGroundWhiteCloud;
    public GUIStyle largeFont;
    public GUIStyle text1;
    public GUIStyle text2;
    public Texture levelTexture;
    public GUIStyle reSetRoad;
    public GUIStyle SoundTexture;
    public GUIStyle SoundOn;
    public GUIStyle SoundOff;
    public GUIStyle BackTexture;
    public GUIStyle Help;
    public Texture timerBoder;
    public Texture timerRed;
    public Texture timerBlue;
    /// <summary>
    /// Screen position of the touchArea0 marker in GUI pixels; -200 puts it off-screen.
    /// </summary>
    private float positionx = -200;
    private float positiony = -200;
    /// <summary>
    /// Full visible height of the orthographic camera in world units, twice tx. Dividing a world
    /// coordinate by it and multiplying by Screen.height gives pixels.
    /// </summary>
    private float size = 2 * Screen.height * 0.155f;
    /// <summary>
    /// timeOld holds the Time.time of the last timer tick; Update compares against it to tick every
    /// 0.1 s.
    /// </summary>
    private float time;
    private float timeOld;
    private float timex;
    /// <summary>
    /// Remaining timer length in pixels. heightValueOld is the full length, tile_h * 1.7 (524.57 at
    /// width 1080). Update shrinks heightValue, and OnGUI draws the blue bar from it.
    /// </summary>
    private float heightValue;
    private float heightValueOld;
    /// <summary>
    /// GUI anchors for the timer (startPointX) and the level badge (startPointX1), derived in Start
    /// from the screen x of columns 1 and 9. startPointY is the shared top edge.
    /// </summary>
    private float startPointX;
    private float startPointX1;
    private float startPointY;
    /// <summary>
    /// Timer length: each 0.1 s tick removes heightValueOld/seconds/10, so a full bar is seconds*10
    /// ticks.
    /// </summary>
    private int seconds;
    /// <summary>
    /// Mouse position in world units, recomputed each frame the button is held.
    /// </summary>
    private float x;
    private float y;
    /// <summary>
    /// Last sampled cell under the pointer. It is kept between frames, so the marker code below
    /// also depends on the previous sample.
    /// </summary>
    private int mouse_col;
    private int mouse_row;
    private float x1;
    private float y1;
    /// <summary>
    /// Layout unit in pixels, Screen.width / 3.5. It sizes the GUI rectangles, the line width and
    /// the cell size.
    /// </summary>
    private float tile_h;
    /// <summary>
    /// Camera orthographicSize, Screen.height * 0.155. It is set in Awake so it is ready when Start
    /// applies it.
    /// </summary>
    private float tx;
    private float cellValue;
    private Vector3 pos;
    /// <summary>
    /// True while play is allowed. Update re-reads it every frame from PlayerPrefs "show", so
    /// setting it false elsewhere lasts only until the next frame unless that key changes too.
    /// </summary>
    private bool openWin;
    /// <summary>
    /// One-shot latch cleared when the win or loss scene loads, so neither fires twice; openWin
    /// alone cannot do this since it is reset each frame.
    /// </summary>
    private bool openTest;
    private Color color;
    /// <summary>
    /// The drawn path as (row, col) cells from first to head. The entry before the head is the only
    /// taken cell checkBack lets the player step back onto.
    /// </summary>
    private List<Vector2> listPoint;
    private float bonus;
    private AudioSource soundChoise;
    private AudioSource soundTime;
    private bool STime = true;
    /// <summary>
    /// Stays true until the path is begun on point[0] (checkFirst); buttonRandom sets it again.
    /// </summary>
    private bool First = true;
    /// <summary>
    /// Segment textures drawto chooses between. Awake loads them from Resources "road/...".
    /// </summary>
    public Texture2D LineBt;
    public Texture2D LineBt2;
    public Texture2D LineVat1;
    public Texture2D LineVat2;
    public Texture2D LineTron;
    public Texture2D Line1tron1;
    public Texture2D Line1tron2;
    public Texture2D LineCuoiVat1;
    public Texture2D LineCuoiVat2;
    /// <summary>
    /// Set when converWay reverses the route; setpoint uses it to decide which end of Way holds the
    /// start point.
    /// </summary>
    private bool BconverWay;
    /// <summary>
    /// Ad helper. Start requests an interstitial, and Update shows it when the level is won or
    /// lost.
    /// </summary>
    GoogleMobileAdsDemoScript ads = new GoogleMobileAdsDemoScript();
    private string inText1, inText2;
    /// <summary>
    /// Builds the level once. Cell sizes come from screen width, Lmap builds the grid, route,
    /// points, markers and walls, ramdomMAP adds tiles, and then the camera and GUI anchors are
    /// set. CELL_HEIGHT and CELL_WIDH must be set before Lmap, because MinX, MinY and every
    /// position use them; Awake has already set tx for the camera.
    /// </summary>
    void Start()
    {
        ads.RequestInterstitial();
        // Sets the play flag that Update copies into openWin every frame.
        PlayerPrefs.SetInt("show", 1);
            largeFont = new GUIStyle();
            largeFont.fontSize = Screen.height / 27;
            largeFont.normal.textColor = Color.white;
            cout = 0;
            // For example, Screen.width 1080 gives tile_h 308.57, so heightValueOld is 524.57.
            tile_h = Screen.width / 3.5f;
            heightValue = heightValueOld = tile_h * 1.7f;
            timeOld = time = timex = Time.time;

            seconds = 90;

            // With ROW and COL at 10 there are 8 playable cells per side, so a cell is an eighth
            // of tile_h, truncated to int.
            CELL_HEIGHT = (int)((tile_h) / (ROW - 2));
            CELL_WIDH = (int)((tile_h) / (COL - 2));
            color = new Color(128/255f, 0, 128/255f);
            // The int overload of Random.Range excludes the upper bound, giving 1 to 10, one per
            // setway method.
            ramdomRoad = Random.Range(1, 11);
            prefab_FlowNumber = Resources.Load("item");
            // Inside, the value stored for this level may replace ramdomRoad before the route is
            // built.
            Lmap(10, 10);
            // No head yet, so the first accepted cell skips the neighbour test.
            oldPos = new Vector2(-200, -200);
            // Tiles are spawned after the markers and walls that Lmap created.
            ramdomMAP();
            openWin = openTest = true;

            listPoint = new List<Vector2>();
            // Requires a Camera on this object. With orthographicSize tx the view is 2*tx = size
            // world units tall, which the pixel conversions rely on.
            Camera cam = (Camera)GetComponent(typeof(Camera));

            cam.orthographic = true;

            cam.orthographicSize = tx;
            // World x to screen pixels: world/size * Screen.height + Screen.width/2, because
            // Screen.width / (Screen.width/Screen.height) reduces to Screen.height. Column 1
            // anchors the timer, and column 9 (next line) the level badge.
            startPointX = ((1 * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2);
            startPointX1 = ((9 * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2);
            // Screen y of row 9 in GUI coordinates (origin top-left, hence -size), raised by half
            // of tile_h. MinX stands in for MinY here, which matches only while ROW equals COL.
            startPointY = ((9 * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2) - 2 * tile_h / 4;
            // PlayerPrefs.GetInt returns 0 for a missing key, so sound starts on until the player
            // turns it off.
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                Onsound = true;
                SoundTexture = SoundOn;
            }
            else
            {
                Onsound = false;
                SoundTexture = SoundOff;
            }
            // Pausing the AudioListener silences all audio in the scene, not just this object's
            // sources.
            AudioListener.pause = !Onsound;
    }
    /// <summary>
    /// Runs before Start. It loads the segment textures, takes the second and third AudioSource as
    /// the timer and click sounds (fewer than three components throws here), and sets tx and the
    /// label font sizes.
    /// </summary>
    void Awake()
    {
            LineBt = (Texture2D)Resources.Load("road/bt");
            LineBt2 = (Texture2D)Resources.Load("road/bt2");
            LineVat1 = (Texture2D)Resources.Load("road/vat1nua2");
            LineVat2 = (Texture2D)Resources.Load("road/vat1nua");
            LineCuoiVat1 = (Texture2D)Resources.Load("road/cuoivat1nua2");
            LineCuoiVat2 = (Texture2D)Resources.Load("road/cuoivat1nua");
            LineTron = (Texture2D)Resources.Load("road/bt2");
            Line1tron1 = (Texture2D)Resources.Load("road/1tron1");
            Line1tron2 = (Texture2D)Resources.Load("road/1tron2");

            AudioSource[] sound = GetComponents<AudioSource>();
            soundTime = sound[1];
            soundChoise = sound[2];
            tx = Screen.height * 0.155f;
            text1.fontSize = Screen.width / 20;
            text2.fontSize = Screen.width / 26;
    }
    /// <summary>
    /// Immediate-mode GUI that can run several times per frame. Later draws land on top, so the
    /// white frame goes first and the path, buttons, marker and timer cover it.
    /// </summary>
    void OnGUI()
    {
            // White bands over the top and bottom tile_h*1.25 and thin side strips of
            // Screen.width/40 frame the board.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, tile_h * (1.25f)), backGroundWhite);
            GUI.DrawTexture(new Rect(0, Screen.height - tile_h * (1.25f), Screen.width, tile_h * (1.25f)), backGroundWhite);
            GUI.DrawTexture(new Rect(0, 0, Screen.width / 40, Screen.height), backGroundWhite);
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 40, 0, Screen.width / 40, Screen.height), backGroundWhite);
            // A segment needs two cells. The path is hidden whenever openWin is false.
            if (listPoint.Count > 1 && openWin)
            {
                drawALine();
            }

            // re set road
            if (GUI.Button(new Rect(Screen.width / 2 - 0.15f * Screen.width, Screen.height * 0.82f, Screen.width * 0.3f, Screen.width * 0.3f), string.Empty, reSetRoad))
            {
                // Reset only works while play is allowed, but the click sound plays regardless.
                if (openWin)
                {
                    buttonRandom();
                }
                if (Onsound)
                    soundChoise.Play();
            }

            //Turn on and turn off the sound
            if (GUI.Button(new Rect(Screen.width / 2 - 0.15f * Screen.width + Screen.width * 0.3f, Screen.height * 0.82f, Screen.width * 0.3f, Screen.width * 0.3f), string.Empty, SoundTexture))
            {

                // The choice persists in PlayerPrefs "sound", 0 for on and 1 for off, matching the
                // read in Start.
                Onsound = !Onsound;
                if (Onsound)
                {
                    SoundTexture = SoundOn;
                    PlayerPrefs.SetInt("sound", 0);
                }
                else
                {
                    SoundTexture = SoundOff;
                    PlayerPrefs.SetInt("sound", 1);
                }
                AudioListener.pause = !Onsound;
            }
            // back
            if (GUI.Button(new Rect(Screen.width / 2 - 0.15f * Screen.width - Screen.width * 0.3f, Screen.height * 0.82f, Screen.width * 0.3f, Screen.width * 0.3f), string.Empty, BackTexture))
            {
                if (Onsound)
                    soundChoise.Play();
                if (openWin)
                {
                    // LoadLevelAdditive loads the named scene on top of this one without unloading
                    // it, so the board stays behind it.
                    Application.LoadLevelAdditive("Confirm");
                }

            }
            // The touch marker, a square of Screen.width/6, placed by Update over the path head or
            // parked at -200.
            GUI.DrawTexture(new Rect(positionx, positiony, Screen.width / 6, Screen.width / 6), touchArea0);

            // Show time to play
            GUI.DrawTexture(new Rect(startPointX + heightValueOld / 4, startPointY + Screen.height / 80, heightValueOld / 1.4f - heightValueOld / 10f, Screen.height / 27), timerRed);
            GUI.DrawTexture(new Rect(startPointX + heightValueOld / 4, startPointY + Screen.height / 80, heightValue / 1.4f - heightValueOld / 10f, Screen.height / 27), timerBlue);
            GUI.DrawTexture(new Rect(startPointX, startPointY, heightValueOld - heightValueOld / 10f, tile_h / 3), timerBoder);

            // show level

            GUI.DrawTexture(new Rect(startPointX1 - tile_h, startPointY, tile_h, Screen.height / 17), levelTexture);
            // Level number from PlayerPrefs "curren88", the same key that selects the saved road
            // and points.
            GUI.Label(new Rect(startPointX1 - tile_h / 3f, startPointY + Screen.height / 110, tile_h * (0.8f), Screen.height / 20), PlayerPrefs.GetInt("curren88").ToString(), largeFont);
            GUI.Label(new Rect(Screen.width / 7f, Screen.height / 5.5f, 0, 0), inText1, text1);
            GUI.Label(new Rect(Screen.width / 8.5f, Screen.height / 4.5f, 0, 0), inText2, text2);
    }

    /// <summary>
    /// Per frame, in order: sync openWin, tick the timer, check loss and win, stop the timer sound
    /// when paused, handle the held button to extend or backtrack the path, and move the touch
    /// marker.
    /// </summary>
    void Update()
    {
            if (PlayerPrefs.GetInt("show") == 1)
            {
                openWin = true;

            }
            else
            {
                openWin = false;
            }
            time = Time.time;
            // Ticks at most once per 0.1 s of Time.time; a frame gap longer than 0.1 s still
            // yields a single tick. With seconds = 90 each tick removes 1/900 of the full length,
            // e.g. 524.57/900 = 0.583 px.
            if ((time - timeOld >= 0.1f) && (heightValue > 0) && (openWin))
            {
                heightValue -= (heightValueOld / seconds / 10);
                timeOld = time;
            }
            // Loss once less than a seventh remains: 6/7 of 900 ticks, about 771 ticks or 77 s at
            // the fastest. Clearing openTest then blocks both this branch and the win branch.
            if (heightValue < heightValueOld / 7 && openTest)
            {
                Application.LoadLevelAdditive("lost");
                ads.ShowInterstitial();
                oldPos = new Vector2(-200, -200);
                openWin = false;
                openTest = false;
            }
            // win alone is not enough: play must be allowed and no result may have fired yet.
            if (win && openWin && openTest)
            {
                Application.LoadLevelAdditive("Win");
                ads.ShowInterstitial();
                oldPos = new Vector2(-200, -200);
                openWin = false;
                openTest = false;
            }
            //Sound Time
            if (STime && heightValue < heightValueOld / 4 && !soundTime.isPlaying && Onsound)
            {
            }
            // Whenever play is paused or over, STime is cleared and the timer sound stopped;
            // nothing in this class sets STime true again.
            if (!openWin)
            {
                STime = false;
                soundTime.Stop();
            }


            // click and drop mouse
            if (touch.phase == TouchPhase.Began && Input.GetMouseButton(0) && openWin)
            {
                // Mouse pixels to world units: the offset from screen centre over Screen.height (x
                // is scaled by the aspect ratio for that), times size = 2*tx. Example at 1080x1920
                // with size 595.2: mouse (730, 960) gives x = 190/1920*595.2 ≈ 58.9 and y = 0.
                x = ((Input.mousePosition.x - Screen.width / 2) / Screen.width) * (Screen.width * 1f / Screen.height);
                y = ((Input.mousePosition.y - Screen.height / 2) / Screen.height);
                x = x * 2 * tx;
                y = y * 2 * tx;
                // Cell index counts from the grid's lower-left corner, since mouse y grows upward.
                // With MinX -190 and cell 38, x 58.9 gives (58.9+190)/38 = 6.55, truncated to
                // column 6, and y 0 gives row 5.
                mouse_col = (int)((x - MinX) / CELL_WIDH);
                mouse_row = (int)((y - MinY) / CELL_HEIGHT);
                // Only inner cells 1 to 8 react; the column bound uses ROW, equal to COL.
                // checkFirst refuses every cell until the path begins on point[0].
                if (mouse_row < ROW - 1 && mouse_row > 0 && mouse_col < ROW - 1 && mouse_col > 0
                && checkFirst(mouse_row, mouse_col))
                {
                    // The result lands in the checkNear field. The head cell itself and any
                    // diagonal or distant cell fail, so holding still on a cell changes nothing.
                    checknear(mouse_row, mouse_col, (int)oldPos.x, (int)oldPos.y);
                    if (checkNear)
                    {
                        // A free cell extends the path, while a taken one can only be a backtrack.
                        // Walls and route ends are pre-marked 1 and never appear in listPoint, so
                        // they fail checkBack and cannot be entered.
                        if (Map[mouse_row][mouse_col] == -1)
                        {
                            cout++;
                            Map[mouse_row][mouse_col] = 1; // 1 = go
                            listPoint.Add(new Vector2(mouse_row, mouse_col)); // used to drawLine
                            // Records which numbered point the new cell is, if any. Example: the
                            // first cell is point[0], so number[0] = 0 and demNumber becomes 1.
                            for (int i = 0; i < point.Length; i++)
                            {
                                if (mouse_row == point[i].x && mouse_col == point[i].y)
                                {
                                    number[demNumber] = i;
                                    // Once demNumber reaches 11 it stays there and later matches
                                    // overwrite number[11]; the array has 12 slots, so the index
                                    // stays in range.
                                    if (demNumber < 11)
                                    {
                                        demNumber++;
                                    }
                                }
                            }
                            oldPos = new Vector2(mouse_row, mouse_col);
                            // A complete path covers 56 cells: the 58-cell route minus the two
                            // walled ends. The check starts at 54 placed cells and reruns on each
                            // later step.
                            if (cout >= 54)
                            {
                                checkWin();
                            }
                        }
                        else if (checkBack(mouse_row, mouse_col))
                        {
                            // If the head being undone is a numbered point, demNumber steps back
                            // so the next numbered point overwrites that slot in number; the old
                            // entry itself is left in place.
                            for (int i = 0; i < point.Length; i++)
                            {
                                if (point[i] == new Vector2(listPoint[listPoint.Count - 1].x, listPoint[listPoint.Count - 1].y) && demNumber > 0)
                                    demNumber--;
                            }
                            cout--;
                            // The head is freed and oldPos moved to the previous cell before
                            // removal, since both read the last two entries of listPoint.
                            // checkBack guarantees at least two exist.
                            Map[(int)listPoint[listPoint.Count - 1].x][(int)listPoint[listPoint.Count - 1].y] = -1;
                            oldPos = listPoint[listPoint.Count - 2];
                            listPoint.RemoveAt(listPoint.Count - 1);
                        }
                    }
                }
            }



            // click mouse and move
            if (Input.GetMouseButton(0) && listPoint.Count > 0 && openWin
            && mouse_row < ROW - 1 && mouse_row > 0 && mouse_col < ROW - 1 && mouse_col > 0)
            {
                x1 = listPoint[listPoint.Count - 1].y * CELL_HEIGHT + MinX;
                y1 = listPoint[listPoint.Count - 1].x * CELL_HEIGHT + MinX;
                x1 = x1 / size;
                y1 = -y1 / size;

                // Screen x = x1*Screen.height + Screen.width/2, then fixed offsets in CELL_HEIGHT
                // and tile_h position the marker texture relative to the head cell; the next line
                // does the same for y.
                positionx = x1 * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + CELL_HEIGHT + CELL_HEIGHT / 2 - tile_h / 5f - tile_h / 12 - tile_h / 40 + tile_h / 10f-tile_h/10;
                positiony = y1 * Screen.height + Screen.height / 2 - CELL_HEIGHT - CELL_HEIGHT / 2 - tile_h / 2 + tile_h / 10 + tile_h / 10;
            }
            else if (Input.GetMouseButtonUp(0) && listPoint.Count > 0)
            {
                positionx = -200;
                positiony = -200;
            }
    }

        /// <summary>
        /// Spawns one sprite as a child of this object at pos, using sprite "item"+type from
        /// Resources. In this class, 0 is the tile, 1 to 12 the numbered markers and 99 the walls.
        /// The scale makes the sprite's world size about width by height less 0.003 of scale per
        /// axis; e.g. width 38 on a sprite 0.38 wide gives scale 99.997. buttonRandom destroys
        /// these children on reset.
        /// </summary>
        void addItem(int type, Vector3 pos, int width, int height)
        {
            GameObject node = Instantiate(prefab_FlowNumber) as GameObject;
            node.transform.parent = transform;
            node.transform.position = pos;

            // If no such sprite exists, sprite is null and reading its bounds below throws
            // NullReferenceException.
            Sprite sprite = Resources.Load("item" + type, typeof(Sprite)) as Sprite;
            node.GetComponent<SpriteRenderer>().sprite = sprite;

            node.transform.localScale = new Vector3(Mathf.Abs(width * 1.0f / sprite.bounds.size.x - 0.003f),
                                                    Mathf.Abs(-height * 1.0f / sprite.bounds.size.y + 0.003f), 1);
        }


     /// <summary>
     /// Allocates the grid, derives MinX, MinY and the cell centres, then builds the puzzle:
     /// callSaveGetRoad fixes ramdomRoad for the level, setwayN fills Way and calls converWay, and
     /// setpoint picks points and calls setMap1. CELL_WIDH and CELL_HEIGHT must already be set.
     /// </summary>
     void Lmap(int row, int col)
        {
            number = new int[12];
            point = new Vector2[12];
            Map = new int[row][];
            POS = new Vector3[row][];
            Way = new Vector2[row][];
            // One slot per inner cell, 8 x 8 = 64; the route uses 58.
            WayOne = new Vector2[(row - 2) * (col - 2)];
            WayOneSave = new Vector2[56];

            ROW = row;
            COL = col;
            // Integer arithmetic: 10*38/2 = 190, so MinX = -190 and the grid spans -190 to 190.
            MinX = -col * CELL_WIDH / 2;
            MinY = -row * CELL_HEIGHT / 2;
            cellValue = ((CELL_HEIGHT + MinX) * Screen.height / -size) - ((MinX) / -size * Screen.height);
            for (int i = 0; i < row; i++)
            {
                Map[i] = new int[col];
                POS[i] = new Vector3[col];
                Way[i] = new Vector2[col];
                for (int j = 0; j < col; j++)
                {
                    Map[i][j] = -1;
                    POS[i][j] = new Vector3(0, 0, 0);
                    // Centre = edge + j cells + half a cell; column j sets x and row i sets y.
                    // Example with cell 38: i = 1, j = 1 gives (-190+38+19, -190+38+19) = (-133,
                    // -133).
                    POS[i][j].x = MinX + j * CELL_WIDH + CELL_WIDH / 2;
                    POS[i][j].y = MinY + i * CELL_HEIGHT + CELL_HEIGHT / 2;
                    POS[i][j].z = 10;
                }
            }
            // Loads the layout stored for this level, or stores the random one on the first visit,
            // so a level keeps its road across runs.
            callSaveGetRoad();
            // Each setwayN writes Way and finishes with converWay. A value outside 1 to 10 would
            // leave Way and WayOne at their defaults.
            if (ramdomRoad == 1)
            {
                setway1();
            }
            else if (ramdomRoad == 2)
            {
                setway2();
            }
            else if (ramdomRoad == 3)
            {
                setway3();
            }
            else if (ramdomRoad == 4)
            {
                setway4();
            }
            else if (ramdomRoad == 5)
            {
                setway5();
            }
            else if (ramdomRoad == 6)
            {
                setway6();
            }
            else if (ramdomRoad == 7)
            {
                setway7();
            }
            else if (ramdomRoad == 8)
            {
                setway8();
            }
            else if (ramdomRoad == 9)
            {
                setway9();
            }
            else if (ramdomRoad == 10)
            {
                setway10();
            }

            // Must come after the route, since setpoint picks points from WayOne.
            setpoint();
        }

        /// <summary>
        /// Places the plain tile (type 0) at full cell size on all 64 inner cells, including wall
        /// and numbered cells.
        /// </summary>
        void ramdomMAP()
        {
            for (int i = 1; i < ROW - 1; i++)
            {
                for (int j = 1; j < COL - 1; j++)
                {
                    addItem(0, POS[i][j], CELL_WIDH, CELL_HEIGHT); // load prefab
                }
            }
        }

        /// <summary>
        /// Settles the points by loading the saved ones for this level or saving the current ones.
        /// It then spawns the twelve markers and eight walls and marks the walls as 1 in Map.
        /// setpoint calls it at startup, and buttonRandom calls it on reset after all children are
        /// destroyed.
        /// </summary>
        void setMap1()
        {
            // Must run before the positions below, because with a save present it overwrites point
            // and ramdomRoad.
            callSave();

            pic01 = new Vector3(MinX + point[0].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[0].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic02 = new Vector3(MinX + point[1].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[1].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic03 = new Vector3(MinX + point[2].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[2].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic04 = new Vector3(MinX + point[3].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[3].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic05 = new Vector3(MinX + point[4].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[4].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic06 = new Vector3(MinX + point[5].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[5].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic07 = new Vector3(MinX + point[6].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[6].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic08 = new Vector3(MinX + point[7].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[7].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic09 = new Vector3(MinX + point[8].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[8].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic10 = new Vector3(MinX + point[9].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[9].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic11 = new Vector3(MinX + point[10].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[10].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            pic12 = new Vector3(MinX + point[11].y * CELL_WIDH + CELL_WIDH / 2, MinY + point[11].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

            picWall1 = new Vector3(MinX + WayOne[0].y * CELL_WIDH + CELL_WIDH / 2, MinY + WayOne[0].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
            // (ROW-2)*(ROW-2)-7 is 57, the last route cell. Together with WayOne[0] these are the
            // route ends, walled off so the playable route is WayOne[1..56].
            picWall2 = new Vector3(MinX + WayOne[(ROW - 2) * (ROW - 2) - 7].y * CELL_WIDH + CELL_WIDH / 2, MinY + WayOne[(ROW - 2) * (ROW - 2) - 7].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

            // Marker 1 is a third of a cell wide, markers 2 to 9 half, and 10 to 12 four fifths;
            // all are three quarters of a cell tall.
            addItem(1, pic01, CELL_WIDH / 3, CELL_HEIGHT * 3 / 4);
            addItem(2, pic02, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(3, pic03, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(4, pic04, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(5, pic05, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(6, pic06, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(7, pic07, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(8, pic08, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(9, pic09, CELL_WIDH / 2, CELL_HEIGHT * 3 / 4);
            addItem(10, pic10, CELL_WIDH * 4 / 5, CELL_HEIGHT * 3 / 4);
            addItem(11, pic11, CELL_WIDH * 4 / 5, CELL_HEIGHT * 3 / 4);
            addItem(12, pic12, CELL_WIDH * 4 / 5, CELL_HEIGHT * 3 / 4);

            addItem(99, picWall1, CELL_WIDH, CELL_HEIGHT);
            addItem(99, picWall2, CELL_WIDH, CELL_HEIGHT);

            // The route ends are blocked so the path cannot run onto them.
            Map[(int)WayOne[0].x][(int)WayOne[0].y] = 1;
            Map[(int)WayOne[(ROW - 2) * (ROW - 2) - 7].x][(int)WayOne[(ROW - 2) * (ROW - 2) - 7].y] = 1;

            // Six wall cells per layout. Each picWall position and Map write name the same cell;
            // e.g. layout 1 puts picWall4 at column 8, row 1 and marks Map[1][8]. buttonRandom
            // repeats these Map writes and must stay in step with them.
            if (ramdomRoad == 1)
            {
                picWall3 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 1 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 8 * CELL_WIDH + CELL_WIDH / 2, MinY + 1 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 1 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[2][6] = 1;
                Map[1][1] = 1;
                Map[1][8] = 1;
                Map[1][4] = 1;
                Map[5][5] = 1;
                Map[7][4] = 1;

            }
            else if (ramdomRoad == 2)
            {
                picWall3 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[5][3] = 1;
                Map[6][5] = 1;
                Map[7][2] = 1;
                Map[7][7] = 1;
                Map[2][7] = 1;
                Map[2][4] = 1;
            }
            else if (ramdomRoad == 3)
            {
                picWall3 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 8 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[8][4] = 1;
                Map[8][5] = 1;
                Map[8][8] = 1;
                Map[6][1] = 1;
                Map[6][7] = 1;
                Map[4][6] = 1;
            }
            else if (ramdomRoad == 4)
            {
                picWall3 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[8][4] = 1;
                Map[7][2] = 1;
                Map[6][2] = 1;
                Map[2][2] = 1;
                Map[2][5] = 1;
                Map[4][1] = 1;

            }
            else if (ramdomRoad == 5)
            {
                picWall3 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[8][1] = 1;
                Map[2][2] = 1;
                Map[6][2] = 1;
                Map[5][2] = 1;
                Map[6][6] = 1;
                Map[3][6] = 1;

            }
            else if (ramdomRoad == 6)
            {

                picWall3 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 1 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 1 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[1][1] = 1;
                Map[3][7] = 1;
                Map[3][4] = 1;
                Map[4][3] = 1;
                Map[7][7] = 1;
                Map[1][6] = 1;
            }
            else if (ramdomRoad == 7)
            {

                picWall3 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 3 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[8][3] = 1;
                Map[7][3] = 1;
                Map[2][2] = 1;
                Map[5][6] = 1;
                Map[5][7] = 1;
                Map[3][6] = 1;

            }
            else if (ramdomRoad == 8)
            {
                picWall3 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 4 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[7][2] = 1;
                Map[6][4] = 1;
                Map[4][4] = 1;
                Map[3][6] = 1;
                Map[6][7] = 1;
                Map[5][7] = 1;
            }
            else if (ramdomRoad == 9)
            {

                picWall3 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 7 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[3][1] = 1;
                Map[3][2] = 1;
                Map[5][4] = 1;
                Map[3][5] = 1;
                Map[6][6] = 1;
                Map[2][7] = 1;
            }
            else if (ramdomRoad == 10)
            {
                picWall3 = new Vector3(MinX + 1 * CELL_WIDH + CELL_WIDH / 2, MinY + 8 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall4 = new Vector3(MinX + 2 * CELL_WIDH + CELL_WIDH / 2, MinY + 6 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall5 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 3 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall6 = new Vector3(MinX + 4 * CELL_WIDH + CELL_WIDH / 2, MinY + 2 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall7 = new Vector3(MinX + 5 * CELL_WIDH + CELL_WIDH / 2, MinY + 7 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);
                picWall8 = new Vector3(MinX + 6 * CELL_WIDH + CELL_WIDH / 2, MinY + 5 * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

                Map[8][1] = 1;
                Map[6][2] = 1;
                Map[3][4] = 1;
                Map[2][4] = 1;
                Map[7][5] = 1;
                Map[5][6] = 1;

            }
            // Wall sprites fill the whole cell, unlike the smaller markers.
            addItem(99, picWall3, CELL_WIDH, CELL_HEIGHT);
            addItem(99, picWall4, CELL_WIDH, CELL_HEIGHT);
            addItem(99, picWall5, CELL_WIDH, CELL_HEIGHT);
            addItem(99, picWall6, CELL_WIDH, CELL_HEIGHT);
            addItem(99, picWall7, CELL_WIDH, CELL_HEIGHT);
            addItem(99, picWall8, CELL_WIDH, CELL_HEIGHT);

        }

        /// <summary>
        /// Sets win only when three conditions hold: no inner cell is still -1, number[0..10] never
        /// decreases (points reached in order), and the head is point[11]. Example: reaching
        /// point[3] before point[2] stores number[2] = 3 and number[3] = 2, which fails the order
        /// test.
        /// </summary>
        public void checkWin()
        {
            win = true;
            for (int i = 1; i < ROW - 1; i++)
            {
                for (int j = 1; j < COL - 1; j++)
                {
                    if (Map[i][j] == -1)
                    {
                        win = false;
                    }
                }
            }
            // Pairwise check over the first eleven slots; number[11] is not compared.
            for (int i = 0; i < 11; i++)
            {
                for (int j = i + 1; j < 11; j++)
                {
                    if (number[i] > number[j])
                    {
                        win = false;
                    }
                }
            }
            if (listPoint[listPoint.Count - 1] != point[11]) // Vi tri diem goc cua point
            {
                win = false;
            }
        }
        /// <summary>
        /// Layout 1 route: read row by row, Way gives 58 (row, col) cells, each one step from the
        /// previous. Together they cover every inner cell except the six layout-1 walls. The first
        /// and last cells are walled by setMap1, and Way[1][2] and Way[8][1] become the start and
        /// end points.
        /// </summary>
        public void setway1()
        {
            Way[1][1] = new Vector2(7, 7);
            Way[1][2] = new Vector2(6, 7);
            Way[1][3] = new Vector2(5, 7);
            Way[1][4] = new Vector2(4, 7);
            Way[1][5] = new Vector2(3, 7);
            Way[1][6] = new Vector2(3, 6);
            Way[1][7] = new Vector2(3, 5);
            Way[1][8] = new Vector2(3, 4);
            Way[2][1] = new Vector2(3, 3);
            Way[2][2] = new Vector2(3, 2);
            Way[2][3] = new Vector2(2, 2);
            Way[2][4] = new Vector2(1, 2);
            Way[2][5] = new Vector2(1, 3);
            Way[2][6] = new Vector2(2, 3);
            Way[2][7] = new Vector2(2, 4);
            Way[2][8] = new Vector2(2, 5);
            Way[3][1] = new Vector2(1, 5);
            Way[3][2] = new Vector2(1, 6);
            Way[3][3] = new Vector2(1, 7);
            Way[3][4] = new Vector2(2, 7);
            Way[3][5] = new Vector2(2, 8);
            Way[3][6] = new Vector2(3, 8);
            Way[3][7] = new Vector2(4, 8);
            Way[3][8] = new Vector2(5, 8);
            Way[4][1] = new Vector2(6, 8);
            Way[4][2] = new Vector2(7, 8);
            Way[4][3] = new Vector2(8, 8);
            Way[4][4] = new Vector2(8, 7);
            Way[4][5] = new Vector2(8, 6);
            Way[4][6] = new Vector2(7, 6);
            Way[4][7] = new Vector2(6, 6);
            Way[4][8] = new Vector2(5, 6);
            Way[5][1] = new Vector2(4, 6);
            Way[5][2] = new Vector2(4, 5);
            Way[5][3] = new Vector2(4, 4);
            Way[5][4] = new Vector2(4, 3);
            Way[5][5] = new Vector2(5, 3);
            Way[5][6] = new Vector2(5, 4);
            Way[5][7] = new Vector2(6, 4);
            Way[5][8] = new Vector2(6, 5);
            Way[6][1] = new Vector2(7, 5);
            Way[6][2] = new Vector2(8, 5);
            Way[6][3] = new Vector2(8, 4);
            Way[6][4] = new Vector2(8, 3);
            Way[6][5] = new Vector2(8, 2);
            Way[6][6] = new Vector2(8, 1);
            Way[6][7] = new Vector2(7, 1);
            Way[6][8] = new Vector2(7, 2);
            Way[7][1] = new Vector2(7, 3);
            Way[7][2] = new Vector2(6, 3);
            Way[7][3] = new Vector2(6, 2);
            Way[7][4] = new Vector2(6, 1);
            Way[7][5] = new Vector2(5, 1);
            Way[7][6] = new Vector2(5, 2);
            Way[7][7] = new Vector2(4, 2);
            Way[7][8] = new Vector2(4, 1);
            Way[8][1] = new Vector2(3, 1);
            Way[8][2] = new Vector2(2, 1);

            converWay();
        }

        /// <summary>
        /// Layout 2 route in the same Way format as setway1; its walls are the ramdomRoad == 2
        /// cells in setMap1 and buttonRandom.
        /// </summary>
        public void setway2()
        {
            Way[1][1] = new Vector2(7, 3);
            Way[1][2] = new Vector2(7, 4);
            Way[1][3] = new Vector2(7, 5);
            Way[1][4] = new Vector2(7, 6);
            Way[1][5] = new Vector2(6, 6);
            Way[1][6] = new Vector2(6, 7);
            Way[1][7] = new Vector2(5, 7);
            Way[1][8] = new Vector2(4, 7);
            Way[2][1] = new Vector2(3, 7);
            Way[2][2] = new Vector2(3, 6);
            Way[2][3] = new Vector2(3, 5);
            Way[2][4] = new Vector2(3, 4);
            Way[2][5] = new Vector2(3, 3);
            Way[2][6] = new Vector2(3, 2);
            Way[2][7] = new Vector2(4, 2);
            Way[2][8] = new Vector2(4, 3);
            Way[3][1] = new Vector2(4, 4);
            Way[3][2] = new Vector2(4, 5);
            Way[3][3] = new Vector2(4, 6);
            Way[3][4] = new Vector2(5, 6);
            Way[3][5] = new Vector2(5, 5);
            Way[3][6] = new Vector2(5, 4);
            Way[3][7] = new Vector2(6, 4);
            Way[3][8] = new Vector2(6, 3);
            Way[4][1] = new Vector2(6, 2);
            Way[4][2] = new Vector2(6, 1);
            Way[4][3] = new Vector2(7, 1);
            Way[4][4] = new Vector2(8, 1);
            Way[4][5] = new Vector2(8, 2);
            Way[4][6] = new Vector2(8, 3);
            Way[4][7] = new Vector2(8, 4);
            Way[4][8] = new Vector2(8, 5);
            Way[5][1] = new Vector2(8, 6);
            Way[5][2] = new Vector2(8, 7);
            Way[5][3] = new Vector2(8, 8);
            Way[5][4] = new Vector2(7, 8);
            Way[5][5] = new Vector2(6, 8);
            Way[5][6] = new Vector2(5, 8);
            Way[5][7] = new Vector2(4, 8);
            Way[5][8] = new Vector2(3, 8);
            Way[6][1] = new Vector2(2, 8);
            Way[6][2] = new Vector2(1, 8);
            Way[6][3] = new Vector2(1, 7);
            Way[6][4] = new Vector2(1, 6);
            Way[6][5] = new Vector2(2, 6);
            Way[6][6] = new Vector2(2, 5);
            Way[6][7] = new Vector2(1, 5);
            Way[6][8] = new Vector2(1, 4);
            Way[7][1] = new Vector2(1, 3);
            Way[7][2] = new Vector2(2, 3);
            Way[7][3] = new Vector2(2, 2);
            Way[7][4] = new Vector2(1, 2);
            Way[7][5] = new Vector2(1, 1);
            Way[7][6] = new Vector2(2, 1);
            Way[7][7] = new Vector2(3, 1);
            Way[7][8] = new Vector2(4, 1);
            Way[8][1] = new Vector2(5, 1);
            Way[8][2] = new Vector2(5, 2);

            converWay();
        }
        /// <summary>
        /// Layout 3 route in the Way format of setway1, paired with the layout-3 wall cells.
        /// </summary>
        public void setway3()
        {
            Way[1][1] = new Vector2(3, 3);
            Way[1][2] = new Vector2(3, 2);
            Way[1][3] = new Vector2(4, 2);
            Way[1][4] = new Vector2(4, 3);
            Way[1][5] = new Vector2(5, 3);
            Way[1][6] = new Vector2(6, 3);
            Way[1][7] = new Vector2(7, 3);
            Way[1][8] = new Vector2(8, 3);
            Way[2][1] = new Vector2(8, 2);
            Way[2][2] = new Vector2(8, 1);
            Way[2][3] = new Vector2(7, 1);
            Way[2][4] = new Vector2(7, 2);
            Way[2][5] = new Vector2(6, 2);
            Way[2][6] = new Vector2(5, 2);
            Way[2][7] = new Vector2(5, 1);
            Way[2][8] = new Vector2(4, 1);
            Way[3][1] = new Vector2(3, 1);
            Way[3][2] = new Vector2(2, 1);
            Way[3][3] = new Vector2(1, 1);
            Way[3][4] = new Vector2(1, 2);
            Way[3][5] = new Vector2(2, 2);
            Way[3][6] = new Vector2(2, 3);
            Way[3][7] = new Vector2(1, 3);
            Way[3][8] = new Vector2(1, 4);
            Way[4][1] = new Vector2(1, 5);
            Way[4][2] = new Vector2(1, 6);
            Way[4][3] = new Vector2(1, 7);
            Way[4][4] = new Vector2(2, 7);
            Way[4][5] = new Vector2(3, 7);
            Way[4][6] = new Vector2(4, 7);
            Way[4][7] = new Vector2(5, 7);
            Way[4][8] = new Vector2(5, 6);
            Way[5][1] = new Vector2(6, 6);
            Way[5][2] = new Vector2(6, 5);
            Way[5][3] = new Vector2(5, 5);
            Way[5][4] = new Vector2(4, 5);
            Way[5][5] = new Vector2(3, 5);
            Way[5][6] = new Vector2(3, 6);
            Way[5][7] = new Vector2(2, 6);
            Way[5][8] = new Vector2(2, 5);
            Way[6][1] = new Vector2(2, 4);
            Way[6][2] = new Vector2(3, 4);
            Way[6][3] = new Vector2(4, 4);
            Way[6][4] = new Vector2(5, 4);
            Way[6][5] = new Vector2(6, 4);
            Way[6][6] = new Vector2(7, 4);
            Way[6][7] = new Vector2(7, 5);
            Way[6][8] = new Vector2(7, 6);
            Way[7][1] = new Vector2(8, 6);
            Way[7][2] = new Vector2(8, 7);
            Way[7][3] = new Vector2(7, 7);
            Way[7][4] = new Vector2(7, 8);
            Way[7][5] = new Vector2(6, 8);
            Way[7][6] = new Vector2(5, 8);
            Way[7][7] = new Vector2(4, 8);
            Way[7][8] = new Vector2(3, 8);
            Way[8][1] = new Vector2(2, 8);
            Way[8][2] = new Vector2(1, 8);
            converWay();
        }

        /// <summary>
        /// Layout 4 route in the Way format of setway1, paired with the layout-4 wall cells.
        /// </summary>
        public void setway4()
        {
            Way[1][1] = new Vector2(3, 4);
            Way[1][2] = new Vector2(2, 4);
            Way[1][3] = new Vector2(2, 3);
            Way[1][4] = new Vector2(3, 3);
            Way[1][5] = new Vector2(4, 3);
            Way[1][6] = new Vector2(4, 4);
            Way[1][7] = new Vector2(5, 4);
            Way[1][8] = new Vector2(5, 3);
            Way[2][1] = new Vector2(6, 3);
            Way[2][2] = new Vector2(6, 4);
            Way[2][3] = new Vector2(7, 4);
            Way[2][4] = new Vector2(7, 3);
            Way[2][5] = new Vector2(8, 3);
            Way[2][6] = new Vector2(8, 2);
            Way[2][7] = new Vector2(8, 1);
            Way[2][8] = new Vector2(7, 1);
            Way[3][1] = new Vector2(6, 1);
            Way[3][2] = new Vector2(5, 1);
            Way[3][3] = new Vector2(5, 2);
            Way[3][4] = new Vector2(4, 2);
            Way[3][5] = new Vector2(3, 2);
            Way[3][6] = new Vector2(3, 1);
            Way[3][7] = new Vector2(2, 1);
            Way[3][8] = new Vector2(1, 1);
            Way[4][1] = new Vector2(1, 2);
            Way[4][2] = new Vector2(1, 3);
            Way[4][3] = new Vector2(1, 4);
            Way[4][4] = new Vector2(1, 5);
            Way[4][5] = new Vector2(1, 6);
            Way[4][6] = new Vector2(2, 6);
            Way[4][7] = new Vector2(2, 7);
            Way[4][8] = new Vector2(3, 7);
            Way[5][1] = new Vector2(4, 7);
            Way[5][2] = new Vector2(5, 7);
            Way[5][3] = new Vector2(6, 7);
            Way[5][4] = new Vector2(7, 7);
            Way[5][5] = new Vector2(7, 6);
            Way[5][6] = new Vector2(6, 6);
            Way[5][7] = new Vector2(5, 6);
            Way[5][8] = new Vector2(4, 6);
            Way[6][1] = new Vector2(3, 6);
            Way[6][2] = new Vector2(3, 5);
            Way[6][3] = new Vector2(4, 5);
            Way[6][4] = new Vector2(5, 5);
            Way[6][5] = new Vector2(6, 5);
            Way[6][6] = new Vector2(7, 5);
            Way[6][7] = new Vector2(8, 5);
            Way[6][8] = new Vector2(8, 6);
            Way[7][1] = new Vector2(8, 7);
            Way[7][2] = new Vector2(8, 8);
            Way[7][3] = new Vector2(7, 8);
            Way[7][4] = new Vector2(6, 8);
            Way[7][5] = new Vector2(5, 8);
            Way[7][6] = new Vector2(4, 8);
            Way[7][7] = new Vector2(3, 8);
            Way[7][8] = new Vector2(2, 8);
            Way[8][1] = new Vector2(1, 8);
            Way[8][2] = new Vector2(1, 7);
            converWay();
        }

        /// <summary>
        /// Layout 5 route in the Way format of setway1, paired with the layout-5 wall cells.
        /// </summary>
        public void setway5()
        {
            Way[1][1] = new Vector2(2, 7);
            Way[1][2] = new Vector2(1, 7);
            Way[1][3] = new Vector2(1, 8);
            Way[1][4] = new Vector2(2, 8);
            Way[1][5] = new Vector2(3, 8);
            Way[1][6] = new Vector2(3, 7);
            Way[1][7] = new Vector2(4, 7);
            Way[1][8] = new Vector2(4, 8);
            Way[2][1] = new Vector2(5, 8);
            Way[2][2] = new Vector2(6, 8);
            Way[2][3] = new Vector2(7, 8);
            Way[2][4] = new Vector2(8, 8);
            Way[2][5] = new Vector2(8, 7);
            Way[2][6] = new Vector2(8, 6);
            Way[2][7] = new Vector2(8, 5);
            Way[2][8] = new Vector2(8, 4);
            Way[3][1] = new Vector2(8, 3);
            Way[3][2] = new Vector2(8, 2);
            Way[3][3] = new Vector2(7, 2);
            Way[3][4] = new Vector2(7, 1);
            Way[3][5] = new Vector2(6, 1);
            Way[3][6] = new Vector2(5, 1);
            Way[3][7] = new Vector2(4, 1);
            Way[3][8] = new Vector2(3, 1);
            Way[4][1] = new Vector2(2, 1);
            Way[4][2] = new Vector2(1, 1);
            Way[4][3] = new Vector2(1, 2);
            Way[4][4] = new Vector2(1, 3);
            Way[4][5] = new Vector2(2, 3);
            Way[4][6] = new Vector2(3, 3);
            Way[4][7] = new Vector2(3, 2);
            Way[4][8] = new Vector2(4, 2);
            Way[5][1] = new Vector2(4, 3);
            Way[5][2] = new Vector2(5, 3);
            Way[5][3] = new Vector2(6, 3);
            Way[5][4] = new Vector2(7, 3);
            Way[5][5] = new Vector2(7, 4);
            Way[5][6] = new Vector2(7, 5);
            Way[5][7] = new Vector2(7, 6);
            Way[5][8] = new Vector2(7, 7);
            Way[6][1] = new Vector2(6, 7);
            Way[6][2] = new Vector2(5, 7);
            Way[6][3] = new Vector2(5, 6);
            Way[6][4] = new Vector2(4, 6);
            Way[6][5] = new Vector2(4, 5);
            Way[6][6] = new Vector2(3, 5);
            Way[6][7] = new Vector2(2, 5);
            Way[6][8] = new Vector2(2, 6);
            Way[7][1] = new Vector2(1, 6);
            Way[7][2] = new Vector2(1, 5);
            Way[7][3] = new Vector2(1, 4);
            Way[7][4] = new Vector2(2, 4);
            Way[7][5] = new Vector2(3, 4);
            Way[7][6] = new Vector2(4, 4);
            Way[7][7] = new Vector2(5, 4);
            Way[7][8] = new Vector2(5, 5);
            Way[8][1] = new Vector2(6, 5);
            Way[8][2] = new Vector2(6, 4);
            converWay();

        }

        /// <summary>
        /// Layout 6 route in the Way format of setway1, paired with the layout-6 wall cells.
        /// </summary>
        public void setway6()
        {
            Way[1][1] = new Vector2(4, 1);
            Way[1][2] = new Vector2(3, 1);
            Way[1][3] = new Vector2(2, 1);
            Way[1][4] = new Vector2(2, 2);
            Way[1][5] = new Vector2(1, 2);
            Way[1][6] = new Vector2(1, 3);
            Way[1][7] = new Vector2(1, 4);
            Way[1][8] = new Vector2(1, 5);
            Way[2][1] = new Vector2(2, 5);
            Way[2][2] = new Vector2(2, 4);
            Way[2][3] = new Vector2(2, 3);
            Way[2][4] = new Vector2(3, 3);
            Way[2][5] = new Vector2(3, 2);
            Way[2][6] = new Vector2(4, 2);
            Way[2][7] = new Vector2(5, 2);
            Way[2][8] = new Vector2(5, 1);
            Way[3][1] = new Vector2(6, 1);
            Way[3][2] = new Vector2(7, 1);
            Way[3][3] = new Vector2(8, 1);
            Way[3][4] = new Vector2(8, 2);
            Way[3][5] = new Vector2(7, 2);
            Way[3][6] = new Vector2(6, 2);
            Way[3][7] = new Vector2(6, 3);
            Way[3][8] = new Vector2(5, 3);
            Way[4][1] = new Vector2(5, 4);
            Way[4][2] = new Vector2(4, 4);
            Way[4][3] = new Vector2(4, 5);
            Way[4][4] = new Vector2(3, 5);
            Way[4][5] = new Vector2(3, 6);
            Way[4][6] = new Vector2(2, 6);
            Way[4][7] = new Vector2(2, 7);
            Way[4][8] = new Vector2(1, 7);
            Way[5][1] = new Vector2(1, 8);
            Way[5][2] = new Vector2(2, 8);
            Way[5][3] = new Vector2(3, 8);
            Way[5][4] = new Vector2(4, 8);
            Way[5][5] = new Vector2(5, 8);
            Way[5][6] = new Vector2(6, 8);
            Way[5][7] = new Vector2(7, 8);
            Way[5][8] = new Vector2(8, 8);
            Way[6][1] = new Vector2(8, 7);
            Way[6][2] = new Vector2(8, 6);
            Way[6][3] = new Vector2(7, 6);
            Way[6][4] = new Vector2(6, 6);
            Way[6][5] = new Vector2(6, 7);
            Way[6][6] = new Vector2(5, 7);
            Way[6][7] = new Vector2(4, 7);
            Way[6][8] = new Vector2(4, 6);
            Way[7][1] = new Vector2(5, 6);
            Way[7][2] = new Vector2(5, 5);
            Way[7][3] = new Vector2(6, 5);
            Way[7][4] = new Vector2(6, 4);
            Way[7][5] = new Vector2(7, 4);
            Way[7][6] = new Vector2(7, 5);
            Way[7][7] = new Vector2(8, 5);
            Way[7][8] = new Vector2(8, 4);
            Way[8][1] = new Vector2(8, 3);
            Way[8][2] = new Vector2(7, 3);
            converWay();
        }

        /// <summary>
        /// Layout 7 route in the Way format of setway1, paired with the layout-7 wall cells.
        /// </summary>
        public void setway7()
        {
            Way[1][1] = new Vector2(7, 6);
            Way[1][2] = new Vector2(6, 6);
            Way[1][3] = new Vector2(6, 7);
            Way[1][4] = new Vector2(7, 7);
            Way[1][5] = new Vector2(7, 8);
            Way[1][6] = new Vector2(6, 8);
            Way[1][7] = new Vector2(5, 8);
            Way[1][8] = new Vector2(4, 8);
            Way[2][1] = new Vector2(3, 8);
            Way[2][2] = new Vector2(2, 8);
            Way[2][3] = new Vector2(1, 8);
            Way[2][4] = new Vector2(1, 7);
            Way[2][5] = new Vector2(1, 6);
            Way[2][6] = new Vector2(1, 5);
            Way[2][7] = new Vector2(1, 4);
            Way[2][8] = new Vector2(2, 4);
            Way[3][1] = new Vector2(3, 4);
            Way[3][2] = new Vector2(3, 5);
            Way[3][3] = new Vector2(2, 5);
            Way[3][4] = new Vector2(2, 6);
            Way[3][5] = new Vector2(2, 7);
            Way[3][6] = new Vector2(3, 7);
            Way[3][7] = new Vector2(4, 7);
            Way[3][8] = new Vector2(4, 6);
            Way[4][1] = new Vector2(4, 5);
            Way[4][2] = new Vector2(4, 4);
            Way[4][3] = new Vector2(4, 3);
            Way[4][4] = new Vector2(5, 3);
            Way[4][5] = new Vector2(5, 2);
            Way[4][6] = new Vector2(4, 2);
            Way[4][7] = new Vector2(3, 2);
            Way[4][8] = new Vector2(3, 3);
            Way[5][1] = new Vector2(2, 3);
            Way[5][2] = new Vector2(1, 3);
            Way[5][3] = new Vector2(1, 2);
            Way[5][4] = new Vector2(1, 1);
            Way[5][5] = new Vector2(2, 1);
            Way[5][6] = new Vector2(3, 1);
            Way[5][7] = new Vector2(4, 1);
            Way[5][8] = new Vector2(5, 1);
            Way[6][1] = new Vector2(6, 1);
            Way[6][2] = new Vector2(7, 1);
            Way[6][3] = new Vector2(8, 1);
            Way[6][4] = new Vector2(8, 2);
            Way[6][5] = new Vector2(7, 2);
            Way[6][6] = new Vector2(6, 2);
            Way[6][7] = new Vector2(6, 3);
            Way[6][8] = new Vector2(6, 4);
            Way[7][1] = new Vector2(5, 4);
            Way[7][2] = new Vector2(5, 5);
            Way[7][3] = new Vector2(6, 5);
            Way[7][4] = new Vector2(7, 5);
            Way[7][5] = new Vector2(7, 4);
            Way[7][6] = new Vector2(8, 4);
            Way[7][7] = new Vector2(8, 5);
            Way[7][8] = new Vector2(8, 6);
            Way[8][1] = new Vector2(8, 7);
            Way[8][2] = new Vector2(8, 8);
            converWay();
        }

        /// <summary>
        /// Layout 8 route in the Way format of setway1, paired with the layout-8 wall cells.
        /// </summary>
        public void setway8()
        {
            Way[1][1] = new Vector2(7, 4);
            Way[1][2] = new Vector2(8, 4);
            Way[1][3] = new Vector2(8, 5);
            Way[1][4] = new Vector2(7, 5);
            Way[1][5] = new Vector2(6, 5);
            Way[1][6] = new Vector2(6, 6);
            Way[1][7] = new Vector2(5, 6);
            Way[1][8] = new Vector2(4, 6);
            Way[2][1] = new Vector2(4, 7);
            Way[2][2] = new Vector2(3, 7);
            Way[2][3] = new Vector2(2, 7);
            Way[2][4] = new Vector2(2, 6);
            Way[2][5] = new Vector2(2, 5);
            Way[2][6] = new Vector2(2, 4);
            Way[2][7] = new Vector2(2, 3);
            Way[2][8] = new Vector2(3, 3);
            Way[3][1] = new Vector2(3, 4);
            Way[3][2] = new Vector2(3, 5);
            Way[3][3] = new Vector2(4, 5);
            Way[3][4] = new Vector2(5, 5);
            Way[3][5] = new Vector2(5, 4);
            Way[3][6] = new Vector2(5, 3);
            Way[3][7] = new Vector2(4, 3);
            Way[3][8] = new Vector2(4, 2);
            Way[4][1] = new Vector2(5, 2);
            Way[4][2] = new Vector2(6, 2);
            Way[4][3] = new Vector2(6, 3);
            Way[4][4] = new Vector2(7, 3);
            Way[4][5] = new Vector2(8, 3);
            Way[4][6] = new Vector2(8, 2);
            Way[4][7] = new Vector2(8, 1);
            Way[4][8] = new Vector2(7, 1);
            Way[5][1] = new Vector2(6, 1);
            Way[5][2] = new Vector2(5, 1);
            Way[5][3] = new Vector2(4, 1);
            Way[5][4] = new Vector2(3, 1);
            Way[5][5] = new Vector2(3, 2);
            Way[5][6] = new Vector2(2, 2);
            Way[5][7] = new Vector2(2, 1);
            Way[5][8] = new Vector2(1, 1);
            Way[6][1] = new Vector2(1, 2);
            Way[6][2] = new Vector2(1, 3);
            Way[6][3] = new Vector2(1, 4);
            Way[6][4] = new Vector2(1, 5);
            Way[6][5] = new Vector2(1, 6);
            Way[6][6] = new Vector2(1, 7);
            Way[6][7] = new Vector2(1, 8);
            Way[6][8] = new Vector2(2, 8);
            Way[7][1] = new Vector2(3, 8);
            Way[7][2] = new Vector2(4, 8);
            Way[7][3] = new Vector2(5, 8);
            Way[7][4] = new Vector2(6, 8);
            Way[7][5] = new Vector2(7, 8);
            Way[7][6] = new Vector2(8, 8);
            Way[7][7] = new Vector2(8, 7);
            Way[7][8] = new Vector2(7, 7);
            Way[8][1] = new Vector2(7, 6);
            Way[8][2] = new Vector2(8, 6);
            converWay();
        }

        /// <summary>
        /// Layout 9 route in the Way format of setway1, paired with the layout-9 wall cells.
        /// </summary>
        public void setway9()
        {

            Way[1][1] = new Vector2(8, 4);
            Way[1][2] = new Vector2(8, 3);
            Way[1][3] = new Vector2(8, 2);
            Way[1][4] = new Vector2(8, 1);
            Way[1][5] = new Vector2(7, 1);
            Way[1][6] = new Vector2(6, 1);
            Way[1][7] = new Vector2(5, 1);
            Way[1][8] = new Vector2(4, 1);
            Way[2][1] = new Vector2(4, 2);
            Way[2][2] = new Vector2(4, 3);
            Way[2][3] = new Vector2(3, 3);
            Way[2][4] = new Vector2(2, 3);
            Way[2][5] = new Vector2(2, 2);
            Way[2][6] = new Vector2(2, 1);
            Way[2][7] = new Vector2(1, 1);
            Way[2][8] = new Vector2(1, 2);
            Way[3][1] = new Vector2(1, 3);
            Way[3][2] = new Vector2(1, 4);
            Way[3][3] = new Vector2(1, 5);
            Way[3][4] = new Vector2(2, 5);
            Way[3][5] = new Vector2(2, 4);
            Way[3][6] = new Vector2(3, 4);
            Way[3][7] = new Vector2(4, 4);
            Way[3][8] = new Vector2(4, 5);
            Way[4][1] = new Vector2(4, 6);
            Way[4][2] = new Vector2(4, 7);
            Way[4][3] = new Vector2(3, 7);
            Way[4][4] = new Vector2(3, 6);
            Way[4][5] = new Vector2(2, 6);
            Way[4][6] = new Vector2(1, 6);
            Way[4][7] = new Vector2(1, 7);
            Way[4][8] = new Vector2(1, 8);
            Way[5][1] = new Vector2(2, 8);
            Way[5][2] = new Vector2(3, 8);
            Way[5][3] = new Vector2(4, 8);
            Way[5][4] = new Vector2(5, 8);
            Way[5][5] = new Vector2(5, 7);
            Way[5][6] = new Vector2(5, 6);
            Way[5][7] = new Vector2(5, 5);
            Way[5][8] = new Vector2(6, 5);
            Way[6][1] = new Vector2(6, 4);
            Way[6][2] = new Vector2(6, 3);
            Way[6][3] = new Vector2(5, 3);
            Way[6][4] = new Vector2(5, 2);
            Way[6][5] = new Vector2(6, 2);
            Way[6][6] = new Vector2(7, 2);
            Way[6][7] = new Vector2(7, 3);
            Way[6][8] = new Vector2(7, 4);
            Way[7][1] = new Vector2(7, 5);
            Way[7][2] = new Vector2(8, 5);
            Way[7][3] = new Vector2(8, 6);
            Way[7][4] = new Vector2(7, 6);
            Way[7][5] = new Vector2(7, 7);
            Way[7][6] = new Vector2(8, 7);
            Way[7][7] = new Vector2(8, 8);
            Way[7][8] = new Vector2(7, 8);
            Way[8][1] = new Vector2(6, 8);
            Way[8][2] = new Vector2(6, 7);
            converWay();
        }

        /// <summary>
        /// Layout 10 route in the Way format of setway1, paired with the layout-10 wall cells.
        /// </summary>
        public void setway10()
        {
            Way[1][1] = new Vector2(1, 6);
            Way[1][2] = new Vector2(2, 6);
            Way[1][3] = new Vector2(2, 7);
            Way[1][4] = new Vector2(1, 7);
            Way[1][5] = new Vector2(1, 8);
            Way[1][6] = new Vector2(2, 8);
            Way[1][7] = new Vector2(3, 8);
            Way[1][8] = new Vector2(4, 8);
            Way[2][1] = new Vector2(5, 8);
            Way[2][2] = new Vector2(6, 8);
            Way[2][3] = new Vector2(7, 8);
            Way[2][4] = new Vector2(8, 8);
            Way[2][5] = new Vector2(8, 7);
            Way[2][6] = new Vector2(7, 7);
            Way[2][7] = new Vector2(7, 6);
            Way[2][8] = new Vector2(8, 6);
            Way[3][1] = new Vector2(8, 5);
            Way[3][2] = new Vector2(8, 4);
            Way[3][3] = new Vector2(7, 4);
            Way[3][4] = new Vector2(6, 4);
            Way[3][5] = new Vector2(5, 4);
            Way[3][6] = new Vector2(4, 4);
            Way[3][7] = new Vector2(4, 3);
            Way[3][8] = new Vector2(4, 2);
            Way[4][1] = new Vector2(5, 2);
            Way[4][2] = new Vector2(5, 3);
            Way[4][3] = new Vector2(6, 3);
            Way[4][4] = new Vector2(7, 3);
            Way[4][5] = new Vector2(8, 3);
            Way[4][6] = new Vector2(8, 2);
            Way[4][7] = new Vector2(7, 2);
            Way[4][8] = new Vector2(7, 1);
            Way[5][1] = new Vector2(6, 1);
            Way[5][2] = new Vector2(5, 1);
            Way[5][3] = new Vector2(4, 1);
            Way[5][4] = new Vector2(3, 1);
            Way[5][5] = new Vector2(2, 1);
            Way[5][6] = new Vector2(1, 1);
            Way[5][7] = new Vector2(1, 2);
            Way[5][8] = new Vector2(2, 2);
            Way[6][1] = new Vector2(3, 2);
            Way[6][2] = new Vector2(3, 3);
            Way[6][3] = new Vector2(2, 3);
            Way[6][4] = new Vector2(1, 3);
            Way[6][5] = new Vector2(1, 4);
            Way[6][6] = new Vector2(1, 5);
            Way[6][7] = new Vector2(2, 5);
            Way[6][8] = new Vector2(3, 5);
            Way[7][1] = new Vector2(4, 5);
            Way[7][2] = new Vector2(5, 5);
            Way[7][3] = new Vector2(6, 5);
            Way[7][4] = new Vector2(6, 6);
            Way[7][5] = new Vector2(6, 7);
            Way[7][6] = new Vector2(5, 7);
            Way[7][7] = new Vector2(4, 7);
            Way[7][8] = new Vector2(4, 6);
            Way[8][1] = new Vector2(3, 6);
            Way[8][2] = new Vector2(3, 7);
            converWay();
        }
        /// <summary>
        /// Draws twelve random route cells until checkPoint accepts them and sorts them into route
        /// order. It then pins point[0] and point[11] next to the walled ends and builds the board
        /// with setMap1. A saved puzzle for the level overrides these points inside setMap1.
        /// </summary>
        public void setpoint()
        {
            for (int i = 0; i < point.Length; i++)
            {
                // Random.Range(0, 55) gives indices 0 to 54, so drawn points never lie past
                // WayOne[54].
                int ramdomPoint = Random.Range(0, 55);
                point[i] = WayOne[ramdomPoint];
            }

            // true from checkPoint means rejected, and all twelve points are redrawn, not just the
            // offending one.
            while (checkPoint())
            {
                for (int i = 0; i < point.Length; i++)
                {
                    int ramdomPoint = Random.Range(0, 55);
                    point[i] = WayOne[ramdomPoint];
                }
            }
            // Sort by route position: walking WayOne from index 0, each cell found among the
            // not-yet-placed points is swapped into slot dem. Example: points at route indices 30,
            // 5, 12 end up ordered 5, 12, 30.
            int dem = 0;
            // (ROW-2)*(COL-2)-6 = 58, the route length.
            for (int i = 0; i < (ROW - 2) * (COL - 2) - 6; i++)
            {
                for (int j = dem; j < point.Length; j++)
                {
                    if (WayOne[i] == point[j])
                    {
                        point[j] = point[dem];
                        point[dem] = WayOne[i];
                        dem++;
                    }
                }
            }

            // Reversal swaps which Way entry sits at each end. In both branches, point[0] becomes
            // WayOne[1] and point[11] WayOne[56], the cells beside the walled ends.
            if (BconverWay == false)
            {
                point[0] = Way[1][2];
                point[11] = Way[8][1];
            }
            else
            {
                point[11] = Way[1][2];
                point[0] = Way[8][1];
            }
            // The key now exists, so this reads back the value already in ramdomRoad.
            callSaveGetRoad();
            setMap1();
        }
        /// <summary>
        /// Sets checkNear when (p1x, p1y) is one step up, down, left or right of (p2x, p2y), or
        /// when oldPos is the (-200,-200) sentinel. Examples: (4,5) after (4,6) passes, while (5,5)
        /// after (4,6) and (4,6) after (4,6) leave it false.
        /// </summary>
        public void checknear(int p1x, int p1y, int p2x, int p2y)
        {
            checkNear = false;
            if (oldPos == new Vector2(-200, -200))
            {
                checkNear = true;
            }
            if (p1x == p2x && Mathf.Abs(p1y - p2y) == 1)
            {
                checkNear = true;
            }
            if (p1y == p2y && Mathf.Abs(p1x - p2x) == 1)
            {
                checkNear = true;
            }
        }

        /// <summary>
        /// True when the touched cell is taken and equals the entry before the head, i.e. the
        /// pointer moved back one cell along the path. It needs at least two path cells and reads
        /// Map through mouse_row and mouse_col, the same values Update passes as x and y.
        /// </summary>
        public bool checkBack(int x, int y)
        {
            if (listPoint.Count - 2 >= 0 && Map[mouse_row][mouse_col] == 1
            && listPoint[listPoint.Count - 2] == new Vector2(x, y) && listPoint.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true to reject a draw in three cases. A point lies on WayOne[0] or
        /// WayOne[57..63] (the route ends and the six (0,0) slots), two points are equal, or two
        /// points are orthogonal neighbours. Example: (3,4) and (3,5) share a row one column apart
        /// and are rejected.
        /// </summary>
        private bool checkPoint()
        {
            for (int i = 0; i < point.Length; i++)
            {
                if ((point[i] == WayOne[(ROW - 2) * (ROW - 2) - 1])
                    || (point[i] == WayOne[(ROW - 2) * (ROW - 2) - 2])
                    || (point[i] == WayOne[(ROW - 2) * (ROW - 2) - 3])
                    || (point[i] == WayOne[(ROW - 2) * (ROW - 2) - 4])
                    || (point[i] == WayOne[(ROW - 2) * (ROW - 2) - 5])
                    || (point[i] == WayOne[(ROW - 2) * (ROW - 2) - 6])
                    || (point[i] == WayOne[(ROW - 2) * (ROW - 2) - 7])
                    || (point[i] == WayOne[0]))
                {
                    return true;

                }
                for (int j = i + 1; j < point.Length; j++)
                {
                    if (point[i] == point[j])
                    {
                        return true;
                    }
                    else if (point[i].y == point[j].y && (Mathf.Abs(point[i].x - point[j].x) == 1))
                    {
                        return true;
                    }
                    else if (point[i].x == point[j].x && (Mathf.Abs(point[i].y - point[j].y) == 1))
                    {
                        return true;
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// One segment per consecutive pair, so n path cells give n-1 segments, each textured by
        /// drawto from its place in the path.
        /// </summary>
        void drawALine()
        {
            for (int i = 0; i < listPoint.Count - 1; i++)
            {
                drawto(i, i + 1);
            }
        }
        /// <summary>
        /// Chooses Drawling.lineTex for segment i to j, then calls Drawling.DrawLine between the
        /// two cells' pixel positions in purple, tile_h/5 thick. A two-cell path uses LineBt2 and
        /// the first segment Line1tron2. The last segment uses LineCuoiVat1/2 on a turn, else
        /// Line1tron1; a middle segment uses LineVat1/2 on a turn, else LineBt.
        /// </summary>
        void drawto(int i, int j)
        {
            if (listPoint.Count == 2)
                Drawling.lineTex = LineBt2;
            else if (i == 0)
                        Drawling.lineTex = Line1tron2;
                    else if (j == listPoint.Count - 1)
                    {
                        // A turn at cell i shows as cell i-1 and cell j differing in both row and
                        // column. The sign pair of (i-1) minus j gives the diagonal, and whether i
                        // to j keeps the row picks one of the two textures.
                        if (listPoint[i - 1].x != listPoint[j].x
                        && listPoint[i - 1].y != listPoint[j].y)
                        {
                            if (listPoint[i - 1].x - listPoint[j].x == -1
                            && listPoint[i - 1].y - listPoint[j].y == -1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineCuoiVat2;
                                }
                                else
                                {
                                    Drawling.lineTex = LineCuoiVat1;
                                }

                            }
                            else if (listPoint[i - 1].x - listPoint[j].x == 1
                                && listPoint[i - 1].y - listPoint[j].y == -1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineCuoiVat1;
                                }
                                else
                                {
                                    Drawling.lineTex = LineCuoiVat2;
                                }

                            }
                            else if (listPoint[i - 1].x - listPoint[j].x == -1
                                    && listPoint[i - 1].y - listPoint[j].y == 1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineCuoiVat1;
                                }
                                else
                                {
                                    Drawling.lineTex = LineCuoiVat2;
                                }

                            }
                            else if (listPoint[i - 1].x - listPoint[j].x == 1
                                    && listPoint[i - 1].y - listPoint[j].y == 1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineCuoiVat2;
                                }
                                else
                                {
                                    Drawling.lineTex = LineCuoiVat1;
                                }

                            }

                        }
                        else
                        {
                            Drawling.lineTex = Line1tron1;
                        }
                    }

                    else
                    {
                        if (listPoint[i - 1].x != listPoint[j].x
                        && listPoint[i - 1].y != listPoint[j].y)
                        {
                            // Example: (3,3) then (3,4) then (4,4) gives a difference of (-1,-1),
                            // and the step from (3,4) to (4,4) changes row, so LineVat1 is chosen.
                            if (listPoint[i - 1].x - listPoint[j].x == -1
                            && listPoint[i - 1].y - listPoint[j].y == -1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineVat2;
                                }
                                else
                                {
                                    Drawling.lineTex = LineVat1;
                                }

                            }
                            else if (listPoint[i - 1].x - listPoint[j].x == 1
                            && listPoint[i - 1].y - listPoint[j].y == -1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineVat1;
                                }
                                else
                                {
                                    Drawling.lineTex = LineVat2;
                                }

                            }
                            else if (listPoint[i - 1].x - listPoint[j].x == -1
                                    && listPoint[i - 1].y - listPoint[j].y == 1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineVat1;
                                }
                                else
                                {
                                    Drawling.lineTex = LineVat2;
                                }

                            }
                            else if (listPoint[i - 1].x - listPoint[j].x == 1
                                    && listPoint[i - 1].y - listPoint[j].y == 1)
                            {
                                if (listPoint[i].x - listPoint[j].x == 0)
                                {
                                    Drawling.lineTex = LineVat2;
                                }
                                else
                                {
                                    Drawling.lineTex = LineVat1;
                                }

                            }

                        }
                        else
                        {
                            Drawling.lineTex = LineBt;
                        }
                    }

            // Geometry depends on direction: row+1, column+1, row-1 or column-1. Each end takes
            // world x = col*CELL_HEIGHT + MinX and y = row*CELL_HEIGHT + MinX, converted to pixels
            // as Update does for the marker, plus fixed tile_h offsets per direction and half a
            // pixel at the far end. A pair that is not orthogonally adjacent draws nothing.
            if (listPoint[i].x - listPoint[i + 1].x == -1f)
            {
                Drawling.DrawLine(new Vector2((listPoint[i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + tile_h / 10,
                    (listPoint[i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 2 * tile_h / 10 + tile_h / 10),
                    new Vector2((listPoint[i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + tile_h / 10, (listPoint[i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 2 * tile_h / 10 - 0.5f + tile_h / 10), color, tile_h / 5);
            }
            else if (listPoint[i].y - listPoint[i + 1].y == -1f)
            {
                Drawling.DrawLine(new Vector2((listPoint[i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + tile_h / 10,
                (listPoint[i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 3 * tile_h / 10 - tile_h / 10 + tile_h / 10),
                    new Vector2((listPoint[i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + tile_h / 10 + 0.5f, (listPoint[i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 3 * tile_h / 10 - tile_h / 10 + tile_h / 10), color, tile_h / 5);
            }
            else if (listPoint[i].x - listPoint[i + 1].x == 1f)
            {
                Drawling.DrawLine(new Vector2((listPoint[i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + tile_h / 10 + tile_h / 5,
                (listPoint[i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 2 * tile_h / 5 + tile_h / 10),
                    new Vector2((listPoint[i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + tile_h / 10 + tile_h / 5, (listPoint[i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 2 * tile_h / 5 + 0.5f + tile_h / 10), color, tile_h / 5);
            }
            else if (listPoint[i].y - listPoint[i + 1].y == 1f)
            {
                Drawling.DrawLine(new Vector2((listPoint[i].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + 3 * tile_h / 10 + tile_h / 10 - tile_h / 10
                , (listPoint[i].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 3 * tile_h / 10 + tile_h / 10 + tile_h / 10),
                new Vector2((listPoint[i + 1].y * CELL_HEIGHT + MinX) / size * Screen.width / (Screen.width * 1f / Screen.height) + Screen.width / 2 + 3 * tile_h / 10 - 0.5f, (listPoint[i + 1].x * CELL_HEIGHT + MinX) / -size * Screen.height + Screen.height / 2 - 3 * tile_h / 10 + tile_h / 10 + tile_h / 10), color, tile_h / 5);
            }
        }
        /// <summary>
        /// Frees the head cell in Map and spawns sprites on it: a half-size marker if the head is
        /// one of point[0..7], then a plain tile. listPoint and cout are left as they are.
        /// </summary>
        public void insert()
        {
            back = new Vector3(MinX + listPoint[listPoint.Count - 1].y * CELL_WIDH + CELL_WIDH / 2,
            MinY + listPoint[listPoint.Count - 1].x * CELL_HEIGHT + CELL_HEIGHT / 2, 10);

            Map[(int)listPoint[listPoint.Count - 1].x][(int)listPoint[listPoint.Count - 1].y] = -1;

            for (int i = 0; i < 8; i++)
            {
                if (new Vector2(listPoint[listPoint.Count - 1].x, listPoint[listPoint.Count - 1].y) == point[i])
                {
                    addItem(i + 1, back, CELL_WIDH / 2, CELL_HEIGHT / 2);
                }
            }
            addItem(0, back, CELL_WIDH, CELL_HEIGHT); // load prefab
        }
        /// <summary>
        /// Copies Way row by row into WayOne: Way[i][j] goes to (j-1)+(i-1)*8, so Way[1][1] is
        /// WayOne[0] and Way[8][2] is WayOne[57]. The row length is written as ROW-2, equal to
        /// COL-2 here.
        /// </summary>
        public void converWay()
        {
            for (int i = 1; i < ROW - 1; i++)
            {
                for (int j = 1; j < COL - 1; j++)
                {
                    WayOne[(j - 1) + (i - 1) * (ROW - 2)] = Way[i][j];

                }
            }
            // Reverses the route half of the time: 29 swaps of i with 57-i turn WayOne[0..57] end
            // to end, the last swapping 28 and 29. The tail 58 to 63 is untouched, and BconverWay
            // records the choice for setpoint.
            if (Random.Range(0, 2) == 1)
            {
                BconverWay = true;
                for (int i = 0; i < 29; i++)
                {
                    Vector2 temp = WayOne[i];
                    WayOne[i] = WayOne[(ROW - 2) * (COL - 2) - i - 7];
                    WayOne[(ROW - 2) * (COL - 2) - i - 7] = temp;
                }
            }
        }
        /// <summary>
        /// Restores the level's starting board with the same layout and points. It clears the path
        /// state, destroys and respawns every sprite, and rebuilds Map. heightValue is not touched,
        /// so the timer keeps running.
        /// </summary>
        void buttonRandom()
        {
            positionx = -200;
            positiony = -200;
            cout = 0;
            // Destroy takes effect at the end of the frame, so the loop sees the full child list,
            // and the sprites spawned afterwards are new children that remain.
            foreach (Transform child in transform)
            {
                Destroy(child.gameObject);
            }
            // The level's save now exists, so setMap1 reloads the same points. Its Map writes are
            // wiped by the loop below and redone after it.
            setMap1();
            ramdomMAP();
            oldPos = new Vector2(-200, -200);
            number = new int[12];
            demNumber = 0;
            // Empty path with First set means the next accepted cell must again be point[0].
            listPoint.Clear();
            First = true;
            // Every cell, border included, goes back to free. The route ends and six walls are
            // re-marked right after and must match setMap1's set for the same layout.
            for (int i = 0; i < ROW; i++)
            {
                for (int j = 0; j < COL; j++)
                {
                    Map[i][j] = -1; // -1 = no go
                }
            }
            Map[(int)WayOne[0].x][(int)WayOne[0].y] = 1;
            Map[(int)WayOne[(ROW - 2) * (ROW - 2) - 7].x][(int)WayOne[(ROW - 2) * (ROW - 2) - 7].y] = 1;

            if (ramdomRoad == 1)
            {
                Map[2][6] = 1;
                Map[1][1] = 1;
                Map[1][8] = 1;
                Map[1][4] = 1;
                Map[5][5] = 1;
                Map[7][4] = 1;
            }
            else if (ramdomRoad == 2)
            {
                Map[5][3] = 1;
                Map[6][5] = 1;
                Map[7][2] = 1;
                Map[7][7] = 1;
                Map[2][7] = 1;
                Map[2][4] = 1;
            }
            else if (ramdomRoad == 3)
            {
                Map[8][4] = 1;
                Map[8][5] = 1;
                Map[8][8] = 1;
                Map[6][1] = 1;
                Map[6][7] = 1;
                Map[4][6] = 1;
            }
            else if (ramdomRoad == 4)
            {
                Map[8][4] = 1;
                Map[7][2] = 1;
                Map[6][2] = 1;
                Map[2][2] = 1;
                Map[2][5] = 1;
                Map[4][1] = 1;

            }
            else if (ramdomRoad == 5)
            {
                Map[8][1] = 1;
                Map[2][2] = 1;
                Map[6][2] = 1;
                Map[5][2] = 1;
                Map[6][6] = 1;
                Map[3][6] = 1;
            }
            else if (ramdomRoad == 6)
            {
                Map[1][1] = 1;
                Map[3][7] = 1;
                Map[3][4] = 1;
                Map[4][3] = 1;
                Map[7][7] = 1;
                Map[1][6] = 1;
            }
            else if (ramdomRoad == 7)
            {

                Map[8][3] = 1;
                Map[7][3] = 1;
                Map[2][2] = 1;
                Map[5][6] = 1;
                Map[5][7] = 1;
                Map[3][6] = 1;

            }
            else if (ramdomRoad == 8)
            {
                Map[7][2] = 1;
                Map[6][4] = 1;
                Map[4][4] = 1;
                Map[3][6] = 1;
                Map[6][7] = 1;
                Map[5][7] = 1;
            }
            else if (ramdomRoad == 9)
            {
                Map[3][1] = 1;
                Map[3][2] = 1;
                Map[5][4] = 1;
                Map[3][5] = 1;
                Map[6][6] = 1;
                Map[2][7] = 1;
            }
            else if (ramdomRoad == 10)
            {
                Map[8][1] = 1;
                Map[6][2] = 1;
                Map[3][4] = 1;
                Map[2][4] = 1;
                Map[7][5] = 1;
                Map[5][6] = 1;
            }

        }

        /// <summary>
        /// Per-level save under "saveroad88" + level. The first visit writes
        /// "road-r0-c0-...-r11-c11", 25 dash-separated numbers, and later visits parse them back
        /// into ramdomRoad and point, so a level shows the same puzzle every time. Coordinates are
        /// whole numbers 1 to 8, so '-' never appears inside a value.
        /// </summary>
        void callSave()
        {
            if (!PlayerPrefs.HasKey("saveroad88" + PlayerPrefs.GetInt("curren88").ToString()))
            {
                PlayerPrefs.SetString("saveroad88" + PlayerPrefs.GetInt("curren88").ToString(), ramdomRoad.ToString() + "-"
                                                                                    + point[0].x + "-" + point[0].y + "-"
                                                                                    + point[1].x + "-" + point[1].y + "-"
                                                                                    + point[2].x + "-" + point[2].y + "-"
                                                                                    + point[3].x + "-" + point[3].y + "-"
                                                                                    + point[4].x + "-" + point[4].y + "-"
                                                                                    + point[5].x + "-" + point[5].y + "-"
                                                                                    + point[6].x + "-" + point[6].y + "-"
                                                                                    + point[7].x + "-" + point[7].y + "-"
                                                                                    + point[8].x + "-" + point[8].y + "-"
                                                                                    + point[9].x + "-" + point[9].y + "-"
                                                                                    + point[10].x + "-" + point[10].y + "-"
                                                                                    + point[11].x + "-" + point[11].y);
            }
            else
            {
                // A stored string with fewer than 25 fields makes the indexing below throw
                // IndexOutOfRangeException.
                saveroad = PlayerPrefs.GetString("saveroad88" + PlayerPrefs.GetInt("curren88").ToString());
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
                point[8].x = float.Parse(entries[17]);
                point[8].y = float.Parse(entries[18]);
                point[9].x = float.Parse(entries[19]);
                point[9].y = float.Parse(entries[20]);
                point[10].x = float.Parse(entries[21]);
                point[10].y = float.Parse(entries[22]);
                point[11].x = float.Parse(entries[23]);
                point[11].y = float.Parse(entries[24]);

            }
        }

        /// <summary>
        /// Keeps the layout number per level under "saveroad88GetRoad" + level: ramdomRoad is
        /// stored the first time and overridden from the store afterwards. It runs separately from
        /// callSave because the road must be known before Way is built, while points exist only
        /// later.
        /// </summary>
        void callSaveGetRoad()
        {
            if (!PlayerPrefs.HasKey("saveroad88GetRoad" + PlayerPrefs.GetInt("curren88").ToString()))
            {
                PlayerPrefs.SetInt("saveroad88GetRoad" + PlayerPrefs.GetInt("curren88").ToString(), ramdomRoad);
            }
            else
            {
                ramdomRoad = PlayerPrefs.GetInt("saveroad88GetRoad" + PlayerPrefs.GetInt("curren88").ToString());
            }
        }

        /// <summary>
        /// Gate for the first cell: while First is set and the path is empty, only point[0] is
        /// accepted, and accepting it clears First. After that it returns true until buttonRandom
        /// sets First again. The path cannot shrink below one cell because checkBack needs two.
        /// </summary>
        bool checkFirst(int Srow, int Scol)
        {
            if (!First)
                return true;

            if (listPoint.Count == 0)
            {
                if (point[0] == new Vector2(Srow, Scol))
                {
                    First = false;
                    return true;
                }
                return false;
            }
            return true;
        }
}
