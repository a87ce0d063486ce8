/*
 * Start reads "currenlevel", sets "show" to 0 and stores 1 under "level", "level66" or "level88"
 * (for 4, 6 or any other value) joined with the matching "curren" index; OnGUI then draws
 * Lost.drawPanel.
 */
using UnityEngine;

public class Win : MonoBehaviour {
		
		public GUIStyle Button;
		public Texture Texture;
		private int current;
		// Use this for initialization
		void Start () {
				current=PlayerPrefs.GetInt("currenlevel");
				PlayerPrefs.SetInt("show",0);
				if(current==4){
						PlayerPrefs.SetInt("level"+PlayerPrefs.GetInt("curren").ToString(),1);
				}else if(current==6){
						PlayerPrefs.SetInt("level66"+PlayerPrefs.GetInt("curren66").ToString(),1);
				}else{PlayerPrefs.SetInt("level88"+PlayerPrefs.GetInt("curren88").ToString(),1);}
		}
		void OnGUI(){
				Lost.drawPanel(Texture,Button,current);
		}
}
