/*
 * Turns gun1 about Y at 25 degrees per second, scaled by deltaTime so speed is frame-rate
 * independent, and draws textureBG over the whole screen on each GUI pass.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewBehaviourScript : MonoBehaviour {

		public GameObject cicle;
			public GameObject gun1;
			public Texture2D textureBG;
			void Start () {
					
			}
			
			void LateUpdate () {


				gun1.transform.Rotate(0f, 25* Time.deltaTime, 0f);
				

			}

			void OnGUI() {		
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), textureBG);
			}
}
