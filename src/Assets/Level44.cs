/*
 * Shows a 5×5 grid of buttons for levels 1 to 25 and opens the chosen one in the "Map44" scene.
 * Each level's state lives in PlayerPrefs under "level" plus its number. Start first raises the
 * key after every key holding 1 from 0 to 2. setStart then picks each button's style from those
 * values: 1 gives the b style, 2 the a style, and anything else ButtonLock. OnGUI lays the grid
 * around a centre point computed in Start. Clicking a button whose key is non-zero stores its
 * number under "curren" and loads Map44, while Escape or the back button returns to "Level".
 */
using UnityEngine;

public class Level44 : MonoBehaviour
{

    /// <summary>
    /// Styles the grid draws with. setStart overwrites all 25 in Start with an a, b or lock style,
    /// so whatever these hold beforehand is replaced.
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
    /// Style chosen by setStart for a level whose key holds 2.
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
    /// Style chosen by setStart for a level whose key holds 1.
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
    /// Style for any level whose key is neither 1 nor 2, including keys never written, which GetInt
    /// reads as 0. One style object is shared by every locked button.
    /// </summary>
    public GUIStyle ButtonLock;
    public GUIStyle ButtonOK;
    public GUIStyle ButtonReady;
    public GUIStyle ButtonBack;
    /// <summary>
    /// Texture fills the whole screen behind the grid; Texturelevel is the title image drawn above
    /// the top row.
    /// </summary>
    public Texture Texture;
    public Texture Texturelevel;
    /// <summary>
    /// Grid centre: the top-left corner of the level 13 button, set once in Start.
    /// </summary>
    float x;
    float y;

    /// <summary>
    /// c is the button height and the vertical spacing unit; r is the button width and the
    /// horizontal unit. Both are derived from the screen width only.
    /// </summary>
    float c;
    float r;

    // Use this for initialization
    void Start()
    {


        // Reset to 0 every time this scene starts.
        PlayerPrefs.SetInt("show", 0);
        // level0 has no button. Forcing it to 1 makes the first pass of the loop raise level1 from
        // 0 to 2, so level 1 can always be opened.
        PlayerPrefs.SetInt("level0", 1);

        // Ascending pass in which a key holding 1 turns the next key from 0 into 2. The new value
        // is 2, not 1, so the raise never chains. For example, with level1 to level3 at 1 and
        // level4 unset, level4 becomes 2 and level5 stays 0. Keys already holding any non-zero
        // value are left untouched.
        for (int i = 0; i <= 25; i++)
        {
            if (PlayerPrefs.GetInt("level" + i.ToString()) == 1)
            {
                if (PlayerPrefs.GetInt("level" + (i + 1).ToString()) == 0) { PlayerPrefs.SetInt("level" + (i + 1).ToString(), 2); }




            }
        }

        // Integer division throughout, so the centre lands on whole pixels; y mixes height and
        // width terms. On a 1080×1920 portrait screen, x = 540 - 67 = 473 and y = 960 - 67 + 112 =
        // 1005.
        x = Screen.width / 2 - Screen.width / 16;
        y = Screen.height / 2 - Screen.width / 16 + Screen.height / 17;

        // Both are integer quotients before being stored as float. With a width of 1080, r = 135
        // and c = 154, so the five columns start at 68, 270.5, 473, 675.5 and 878.
        r = Screen.width / 8;
        c = Screen.width / 7;

        // Must follow the loop so keys just raised to 2 already get the a style. Styles are chosen
        // only here, so key changes made later in this scene don't restyle the buttons until the
        // scene loads again.
        setStart();


    }

    void Update()
    {
        // Escape leads to the "Level" scene, the same target as the back button.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Level");

        }
    }
    /// <summary>
    /// Runs on every GUI event. Level n sits in row (n-1)/5 and column (n-1)%5, at x +
    /// (column-2)·1.5r and y + (row-2)·1.5c, so neighbours are one and a half buttons apart.
    /// Buttons are listed centre row first rather than in number order; each is independent, so the
    /// order only affects draw sequence.
    /// </summary>
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture);
        // Title two button-heights wide, its left edge aligned with the second column. On the
        // 1080×1920 example its top is 1005 - 662.2 + 15.4 ≈ 358, just above the top row at 543.
        GUI.DrawTexture(new Rect(x - 1.5f * r, y - 4.3f * c + c * 0.1f, 2 * c, c * 0.9f), Texturelevel);

        // Level 13, the centre cell. A click does nothing while the key is 0; otherwise the number
        // is stored under "curren" and Map44 loads. The check is != 0 while setStart tests for 1
        // or 2, so a key holding any other non-zero value shows ButtonLock yet still opens.
        if (GUI.Button(new Rect(x, y, r, c), string.Empty, Button13))
        {
            if (PlayerPrefs.GetInt("level13") != 0)
            {
                PlayerPrefs.SetInt("curren", 13);
                Application.LoadLevel("Map44");
            }
        }

        // The rest of the centre row (row 2) follows the same check, store and load pattern: 14
        // and 15 to the right, 12 and 11 to the left.
        if (GUI.Button(new Rect(x + 1.5f * r, y, r, c), string.Empty, Button14))
        {
            if (PlayerPrefs.GetInt("level14") != 0)
            {
                PlayerPrefs.SetInt("curren", 14);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 3 * r, y, r, c), string.Empty, Button15))
        {
            if (PlayerPrefs.GetInt("level15") != 0)
            {
                PlayerPrefs.SetInt("curren", 15);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 1.5f * r, y, r, c), string.Empty, Button12))
        {
            if (PlayerPrefs.GetInt("level12") != 0)
            {
                PlayerPrefs.SetInt("curren", 12);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 3 * r, y, r, c), string.Empty, Button11))
        {
            if (PlayerPrefs.GetInt("level11") != 0)
            {
                PlayerPrefs.SetInt("curren", 11);
                Application.LoadLevel("Map44");
            }
        }

        // Row 1, levels 6 to 10, one and a half button-heights above the centre row; its top is
        // 774 on the example screen.
        if (GUI.Button(new Rect(x, y - 1.5f * c, r, c), string.Empty, Button8))
        {
            if (PlayerPrefs.GetInt("level8") != 0)
            {
                PlayerPrefs.SetInt("curren", 8);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 1.5f * r, y - 1.5f * c, r, c), string.Empty, Button9))
        {
            if (PlayerPrefs.GetInt("level9") != 0)
            {
                PlayerPrefs.SetInt("curren", 9);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 3 * r, y - 1.5f * c, r, c), string.Empty, Button10))
        {
            if (PlayerPrefs.GetInt("level10") != 0)
            {
                PlayerPrefs.SetInt("curren", 10);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 1.5f * r, y - 1.5f * c, r, c), string.Empty, Button7))
        {
            if (PlayerPrefs.GetInt("level7") != 0)
            {
                PlayerPrefs.SetInt("curren", 7);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 3 * r, y - 1.5f * c, r, c), string.Empty, Button6))
        {
            if (PlayerPrefs.GetInt("level6") != 0)
            {
                PlayerPrefs.SetInt("curren", 6);
                Application.LoadLevel("Map44");
            }
        }

        // Row 0, levels 1 to 5, the top row; its top is 1005 - 462 = 543 on the example screen.
        if (GUI.Button(new Rect(x, y - 3 * c, r, c), string.Empty, Button3))
        {
            if (PlayerPrefs.GetInt("level3") != 0)
            {
                PlayerPrefs.SetInt("curren", 3);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 1.5f * r, y - 3 * c, r, c), string.Empty, Button4))
        {
            if (PlayerPrefs.GetInt("level4") != 0)
            {
                PlayerPrefs.SetInt("curren", 4);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 3 * r, y - 3 * c, r, c), string.Empty, Button5))
        {
            if (PlayerPrefs.GetInt("level5") != 0)
            {
                PlayerPrefs.SetInt("curren", 5);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 1.5f * r, y - 3 * c, r, c), string.Empty, Button2))
        {
            if (PlayerPrefs.GetInt("level2") != 0)
            {
                PlayerPrefs.SetInt("curren", 2);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 3 * r, y - 3 * c, r, c), string.Empty, Button1))
        {
            if (PlayerPrefs.GetInt("level1") != 0)
            {
                // Only this button logs, printing level 1's stored state before opening it.
                Debug.Log(PlayerPrefs.GetInt("level1"));
                PlayerPrefs.SetInt("curren", 1);
                Application.LoadLevel("Map44");
            }
        }

        // Back button: a square 1.1c wide above the top-left cell, level with the title. Unlike
        // the grid buttons it has no key check. On the example screen it starts near (83, 327) and
        // is about 169 pixels wide.
        if (GUI.Button(new Rect(x - 3 * r + .1f * c, y - 4.3f * c - .1f * c, c * 1.1f, c * 1.1f), string.Empty, ButtonBack))
        {

            Application.LoadLevel("Level");
        }

        // Row 3, levels 16 to 20, one and a half button-heights below the centre row.
        if (GUI.Button(new Rect(x, y + 1.5f * c, r, c), string.Empty, Button18))
        {
            if (PlayerPrefs.GetInt("level18") != 0)
            {
                PlayerPrefs.SetInt("curren", 18);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 1.5f * r, y + 1.5f * c, r, c), string.Empty, Button19))
        {
            if (PlayerPrefs.GetInt("level19") != 0)
            {
                PlayerPrefs.SetInt("curren", 19);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 3 * r, y + 1.5f * c, r, c), string.Empty, Button20))
        {
            if (PlayerPrefs.GetInt("level20") != 0)
            {
                PlayerPrefs.SetInt("curren", 20);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 1.5f * r, y + 1.5f * c, r, c), string.Empty, Button17))
        {
            if (PlayerPrefs.GetInt("level17") != 0)
            {
                PlayerPrefs.SetInt("curren", 17);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 3 * r, y + 1.5f * c, r, c), string.Empty, Button16))
        {
            if (PlayerPrefs.GetInt("level16") != 0)
            {
                PlayerPrefs.SetInt("curren", 16);
                Application.LoadLevel("Map44");
            }
        }

        // Row 4, levels 21 to 25, the bottom row. Its top is y + 3c, 1467 on the example screen,
        // so the grid ends at 1621.
        if (GUI.Button(new Rect(x, y + 3 * c, r, c), string.Empty, Button23))
        {
            if (PlayerPrefs.GetInt("level23") != 0)
            {
                PlayerPrefs.SetInt("curren", 23);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 1.5f * r, y + 3 * c, r, c), string.Empty, Button24))
        {
            if (PlayerPrefs.GetInt("level24") != 0)
            {
                PlayerPrefs.SetInt("curren", 24);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x + 3 * r, y + 3 * c, r, c), string.Empty, Button25))
        {
            if (PlayerPrefs.GetInt("level25") != 0)
            {
                PlayerPrefs.SetInt("curren", 25);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 1.5f * r, y + 3 * c, r, c), string.Empty, Button22))
        {
            if (PlayerPrefs.GetInt("level22") != 0)
            {
                PlayerPrefs.SetInt("curren", 22);
                Application.LoadLevel("Map44");
            }
        }

        if (GUI.Button(new Rect(x - 3 * r, y + 3 * c, r, c), string.Empty, Button21))
        {
            if (PlayerPrefs.GetInt("level21") != 0)
            {
                PlayerPrefs.SetInt("curren", 21);
                Application.LoadLevel("Map44");
            }
        }

    }

    /// <summary>
    /// Maps each of the 25 keys to a style in three steps: 1 selects the b variant, 2 the a
    /// variant, and any other value ButtonLock. Each branch replaces the field itself, so the style
    /// a button had before Start is lost for the rest of the scene. Every block repeats the same
    /// test with only the number changed.
    /// </summary>
    void setStart()
    {
        // Because Start forces level0 to 1, level1 is raised to 2 when unset. This button
        // therefore shows the a or b style unless its key holds some other value.
        if (PlayerPrefs.GetInt("level1") == 1)
        {
            Button1 = Button1b;

        }
        else if (PlayerPrefs.GetInt("level1") == 2)
        {
            Button1 = Button1a;

        }
        else
        {
            Button1 = ButtonLock;
        }

        // Level 2 turns from locked to the a style only once level1 holds 1 when Start runs.
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            Button2 = Button2b;

        }
        else if (PlayerPrefs.GetInt("level2") == 2)
        {
            Button2 = Button2a;

        }
        else
        {
            Button2 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level3") == 1)
        {
            Button3 = Button3b;

        }
        else if (PlayerPrefs.GetInt("level3") == 2)
        {
            Button3 = Button3a;

        }
        else
        {
            Button3 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level4") == 1)
        {
            Button4 = Button4b;

        }
        else if (PlayerPrefs.GetInt("level4") == 2)
        {
            Button4 = Button4a;

        }
        else
        {
            Button4 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level5") == 1)
        {
            Button5 = Button5b;

        }
        else if (PlayerPrefs.GetInt("level5") == 2)
        {
            Button5 = Button5a;

        }
        else
        {
            Button5 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level6") == 1)
        {
            Button6 = Button6b;

        }
        else if (PlayerPrefs.GetInt("level6") == 2)
        {
            Button6 = Button6a;

        }
        else
        {
            Button6 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level7") == 1)
        {
            Button7 = Button7b;

        }
        else if (PlayerPrefs.GetInt("level7") == 2)
        {
            Button7 = Button7a;

        }
        else
        {
            Button7 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level8") == 1)
        {
            Button8 = Button8b;

        }
        else if (PlayerPrefs.GetInt("level8") == 2)
        {
            Button8 = Button8a;

        }
        else
        {
            Button8 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level9") == 1)
        {
            Button9 = Button9b;

        }
        else if (PlayerPrefs.GetInt("level9") == 2)
        {
            Button9 = Button9a;

        }
        else
        {
            Button9 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level10") == 1)
        {
            Button10 = Button10b;

        }
        else if (PlayerPrefs.GetInt("level10") == 2)
        {
            Button10 = Button10a;

        }
        else
        {
            Button10 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level11") == 1)
        {
            Button11 = Button11b;

        }
        else if (PlayerPrefs.GetInt("level11") == 2)
        {
            Button11 = Button11a;

        }
        else
        {
            Button11 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level12") == 1)
        {
            Button12 = Button12b;

        }
        else if (PlayerPrefs.GetInt("level12") == 2)
        {
            Button12 = Button12a;

        }
        else
        {
            Button12 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level13") == 1)
        {
            Button13 = Button13b;

        }
        else if (PlayerPrefs.GetInt("level13") == 2)
        {
            Button13 = Button13a;

        }
        else
        {
            Button13 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level14") == 1)
        {
            Button14 = Button14b;

        }
        else if (PlayerPrefs.GetInt("level14") == 2)
        {
            Button14 = Button14a;

        }
        else
        {
            Button14 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level15") == 1)
        {
            Button15 = Button15b;

        }
        else if (PlayerPrefs.GetInt("level15") == 2)
        {
            Button15 = Button15a;

        }
        else
        {
            Button15 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level16") == 1)
        {
            Button16 = Button16b;

        }
        else if (PlayerPrefs.GetInt("level16") == 2)
        {
            Button16 = Button16a;

        }
        else
        {
            Button16 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level17") == 1)
        {
            Button17 = Button17b;

        }
        else if (PlayerPrefs.GetInt("level17") == 2)
        {
            Button17 = Button17a;

        }
        else
        {
            Button17 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level18") == 1)
        {
            Button18 = Button18b;

        }
        else if (PlayerPrefs.GetInt("level18") == 2)
        {
            Button18 = Button18a;

        }
        else
        {
            Button18 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level19") == 1)
        {
            Button19 = Button19b;

        }
        else if (PlayerPrefs.GetInt("level19") == 2)
        {
            Button19 = Button19a;

        }
        else
        {
            Button19 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level20") == 1)
        {
            Button20 = Button20b;

        }
        else if (PlayerPrefs.GetInt("level20") == 2)
        {
            Button20 = Button20a;

        }
        else
        {
            Button20 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level21") == 1)
        {
            Button21 = Button21b;

        }
        else if (PlayerPrefs.GetInt("level21") == 2)
        {
            Button21 = Button21a;

        }
        else
        {
            Button21 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level22") == 1)
        {
            Button22 = Button22b;

        }
        else if (PlayerPrefs.GetInt("level22") == 2)
        {
            Button22 = Button22a;

        }
        else
        {
            Button22 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level23") == 1)
        {
            Button23 = Button23b;

        }
        else if (PlayerPrefs.GetInt("level23") == 2)
        {
            Button23 = Button23a;

        }
        else
        {
            Button23 = ButtonLock;
        }

        if (PlayerPrefs.GetInt("level24") == 1)
        {
            Button24 = Button24b;

        }
        else if (PlayerPrefs.GetInt("level24") == 2)
        {
            Button24 = Button24a;

        }
        else
        {
            Button24 = ButtonLock;
        }

        // Last level; Start raises its key to 2 only when level24 holds 1 and level25 is still 0.
        if (PlayerPrefs.GetInt("level25") == 1)
        {
            Button25 = Button25b;

        }
        else if (PlayerPrefs.GetInt("level25") == 2)
        {
            Button25 = Button25a;

        }
        else
        {
            Button25 = ButtonLock;
        }
    }
}
