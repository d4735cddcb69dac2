/*
 * Start screen that draws a full-screen background and a centred button that loads the CenaTeste
 * scene.
 */
using UnityEngine;

public class Menu: MonoBehaviour
{
	public Texture Fundo;
	public Texture BotaoStart;
	
	void Start ()
	{
	}
	
	void Update()
	{	
	}

	void OnGUI(){		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Fundo);
		if (GUI.Button(new Rect(Screen.width/2 - 45, Screen.height/7*5,90,50), BotaoStart)){
			Application.LoadLevel("CenaTeste");
		}
		
	}
	
}
