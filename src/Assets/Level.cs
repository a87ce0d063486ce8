/*
 * Shows a menu over a full-screen background with four buttons. Three of them store 4, 6 or 8
 * under "currenlevel" in PlayerPrefs and load "level44", "level66" or "level88". The fourth loads
 * "heilp" without writing anything. Escape returns to "StartGame".
 */
using UnityEngine;

public class Level : MonoBehaviour
{

    public GUIStyle Button44;
    public GUIStyle Button66;
    public GUIStyle Button88;
    public GUIStyle help;
    public Texture Texture;
    public Texture BackTexture;

    // Use this for initialization
    void Start()
    {
        // Runs each time this scene starts, so "view" is set back to 1 whenever the menu opens.
        PlayerPrefs.SetInt("view", 1);
        Debug.Log(transform.position.z + "@@");
    }

    void OnGUI()
    {

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture);

        // Each button's height is its width times a fixed ratio, so its shape holds across
        // resolutions. Its left edge is the screen centre minus roughly half its width. Vertical
        // offsets mix integer divisions such as Screen.height / 12 with float ones, so positions
        // snap partly to whole pixels.
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4.4f, Screen.height / 2f - Screen.height / 12 - Screen.height / 7f, Screen.width / 2.3f, (Screen.width / 2.3f) * 217 / 459), string.Empty, Button44))
        {
            PlayerPrefs.SetInt("currenlevel", 4);

            Application.LoadLevel("level44");
        }

        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 2.6f, Screen.height / 2f - Screen.height / 12, Screen.width / 1.3f, (Screen.width / 1.3f) * 124 / 591), string.Empty, Button66))
        {
            PlayerPrefs.SetInt("currenlevel", 6);

            Application.LoadLevel("level66");
        }
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3.4f, Screen.height / 2f - Screen.height / 24 + Screen.height / 9f, Screen.width / 1.7f, (Screen.width / 1.7f) * 193 / 587), string.Empty, Button88))
        {
            PlayerPrefs.SetInt("currenlevel", 8);

            Application.LoadLevel("level88");
        }
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4.5f, Screen.height / 2f - Screen.height / 24 + Screen.height / 3f, Screen.width / 1.7f, (Screen.width / 1.7f) * 193 / 587), string.Empty, help))
        {

            Application.LoadLevel("heilp");
        }
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("StartGame");

        }
    }

}
