/*
 * Touch button that works only while the shared static ShowGUI is true. When a touch begins on its
 * GUITexture, it resets GameManager.score and loads the scene named by level.
 */
using UnityEngine;
using System;

[System.Serializable]
public class tombol : MonoBehaviour
{
	
	[NonSerialized]
	public static bool ShowGUI;
	public string level;
	public GameManager GameMan;

	
	void Start() 
	{
		// Every instance sets this shared flag back to true when it starts.
		ShowGUI = true;
	}
	
	void Update() 
	{
		
		if (ShowGUI) {
			guiTexture.enabled = true;
		} else {
			guiTexture.enabled = false;
		}
		
		if (ShowGUI) {
			if (Input.touchCount > 0) {
				for (int i=0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch (i);

					if (touch.phase == TouchPhase.Began) {
						if (guiTexture.HitTest (touch.position)) {
							GameManager.score = 0;
							Application.LoadLevel(level);
						}
					}
				}
			}
		}
	}
}
