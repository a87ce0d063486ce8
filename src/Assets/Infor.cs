/*
 * Draws a full-screen background and a square button, its side a quarter of the screen height,
 * centred horizontally; clicking it loads the "level" scene. The button geometry is computed once
 * in Start.
 */
using UnityEngine;

public class Infor : MonoBehaviour
{
    public Texture backgroundTexture;
    public GUIStyle ramdomFreeMode;

    public float buttonPlayGamePlaceX;
    public float buttonPlayGamePlacey;

    float t;
    float x;
    float y;

    // Use this for initialization
    void Start()
    {
        t = Screen.height / 4f;

        x = (Screen.width / 2) - (t / 2);
        y = Screen.height / 1.8F;


    }

    public Texture sankeIcon;
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);

        if (GUI.Button(new Rect(x, y, t, t), string.Empty, ramdomFreeMode))
        {
            Application.LoadLevel("level");
        }
    }

}
