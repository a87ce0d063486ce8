using UnityEngine;

public class Confirm : MonoBehaviour {
		
		public GUIStyle ButtonYes;
		public GUIStyle ButtonNo;
		public Texture Texture;
		private int current;
		// Use this for initialization
		void Start () {
				current=PlayerPrefs.GetInt("currenlevel");
				PlayerPrefs.SetInt("show",0);
		}
		void OnGUI(){
				Lost.drawPanel(Texture,ButtonYes,current);
				// above the leave button: go on with the game where it was
				if(GUI.Button(new Rect (Screen.width/2-Screen.height/8,Screen.height/3.5f,Screen.height/4,Screen.width*0.6f*3.5f/7), string.Empty,ButtonNo))
				{	PlayerPrefs.SetInt("show",1);
						Destroy(gameObject);
				}
		}
}
