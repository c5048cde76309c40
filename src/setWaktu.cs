/*
 * Counts down a level's time limit and shows it as minutes:seconds in the attached GUIText. When
 * time runs out it pauses the game and shows an interstitial ad. If GameManager.score reached
 * scoreMax it also opens popup and stores savedlevelN = 1; otherwise it opens popupGO.
 */
using UnityEngine;
using System;


[System.Serializable]
public class setWaktu : MonoBehaviour
{
  
    private float init;
    private string texttime;
    public int CountMinutes = 0;
    public int CountSeconds = 0;
    private int secondsLeft;
    private int minutes ;
    private int seconds ;
     public GameObject popup;
     public GameObject popupGO;
    public GameManager GameMan;
    public int scoreMax;
    public int level;
    private int lev;
    public AdmobVNTIS_Interstitial interstitial;
 

    public void  Awake ()
    { //di awake kita kasih waktu awal...
        init = Time.time;

        popup.active = false;
        // Folds the minutes into one total in seconds, so 1 minute and 30 seconds gives 90.
        CountSeconds = CountSeconds + (CountMinutes*60);

        GameObject interstitialObject;
        interstitialObject = GameObject.Find("AdmobVNTISInterstitialObject");
        interstitial = (AdmobVNTIS_Interstitial)interstitialObject.GetComponent("AdmobVNTIS_Interstitial");
    }

    public void OnGUI () {


        float jeda;
        jeda = Time.time - init;
        // Rounds up, so at 0.4 s elapsed out of 90 the display still reads 1:30.
        secondsLeft = (int)Math.Ceiling(CountSeconds - jeda);
        seconds = secondsLeft % 60;
        minutes = secondsLeft / 60;
        if (popup.active == true )
        	texttime = string.Format("{0}:{1}", 0, 0);
			else
        texttime = string.Format("{0}:{1}", minutes, seconds);
        guiText.text = texttime;
        // Requiring both popups to be inactive keeps this block from running again on later OnGUI
        // calls.
        if (seconds <= 0 && minutes <= 0 && !popup.active && !popupGO.active) {
				if (GameManager.score >= scoreMax) {
	                popup.active = true;
	                Time.timeScale = 0;
	               PlayerPrefs.SetInt ("savedlevel" + level,1);
					interstitial.showInterstitial();
				}
				else {
					popupGO.active = true;
					Time.timeScale = 0;
					interstitial.showInterstitial();
					}
				
		}

    }
 
}
