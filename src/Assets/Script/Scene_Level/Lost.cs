using UnityEngine;

public class Lost : MonoBehaviour {
		
		public GUIStyle Button;
		public Texture Texture;
		private int current;
		AudioSource soundBackGround;
		// Use this for initialization
		void Start () {
				if(PlayerPrefs.GetInt("sound")==1){
						soundBackGround.Stop();
				}
				current=PlayerPrefs.GetInt("currenlevel");
				PlayerPrefs.SetInt("show",0);
				PlayerPrefs.DeleteKey("level");
		}
		
		/// <summary>
		/// Awake runs before Start, so soundBackGround is cached before Start stops it. Indexing
		/// [0] throws if this object has no AudioSource.
		/// </summary>
		void Awake () {
				AudioSource[] audioSources=GetComponents<AudioSource>(); 
				soundBackGround=audioSources[0];
		}
		void OnGUI(){
				drawPanel(Texture,Button,current);
		}
		// The panel's texture and its button, which loads the level picker of the size being played (Win and Confirm draw it too).
		public static void drawPanel(Texture Texture,GUIStyle Button,int current){
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.height/4,Screen.height/3.5f,Screen.height/2,Screen.width*0.6f), Texture);	
		if(GUI.Button(new Rect (Screen.width/2-Screen.height/4+Screen.height/4-Screen.height/8,Screen.height/3.5f+Screen.width*0.6f*3.5f/7,Screen.height/4,Screen.width/3), string.Empty,Button))
				{	if(current==4){
						Application.LoadLevel("Level44");
						}else if(current==6){
								Application.LoadLevel("Level66");
						}else{Application.LoadLevel("Level88");}
				}
				}
}
