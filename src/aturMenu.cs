/*
 * Unlocks level-select buttons from saved progress. Each of lev2 to lev9 is shown only while its
 * PlayerPrefs key savedlevelN holds 1, which is the value setWaktu writes when a level is won.
 * lev1 is never touched, so it keeps whatever state the scene gives it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class aturMenu : MonoBehaviour {
	public GameObject lev1;
	public GameObject lev2;
	public GameObject lev3;
	public GameObject lev4;
	public GameObject lev5;
	public GameObject lev6;
	public GameObject lev7;
	public GameObject lev8;
	public GameObject lev9;
    /// <summary>
    /// Progress flags for levels 2 to 9, read once in Start. A missing key reads as 0, which keeps
    /// that level hidden.
    /// </summary>
    int selesai2;
    int selesai3;
    int selesai4;
    int selesai5;
    int selesai6;
    int selesai7;
    int selesai8;
    int selesai9;

    void  Start (){

        selesai2 = PlayerPrefs.GetInt ("savedlevel2");
        selesai3 = PlayerPrefs.GetInt ("savedlevel3");
        selesai4 = PlayerPrefs.GetInt ("savedlevel4");
        selesai5 = PlayerPrefs.GetInt ("savedlevel5");
        selesai6 = PlayerPrefs.GetInt ("savedlevel6");
        selesai7 = PlayerPrefs.GetInt ("savedlevel7");
        selesai8 = PlayerPrefs.GetInt ("savedlevel8");
        selesai9 = PlayerPrefs.GetInt ("savedlevel9");

        // Every later level is hidden here first, and Update then shows the unlocked ones again on
        // each frame from the cached flags.
        lev2.SetActive(false);
        lev3.SetActive(false);
        lev4.SetActive(false);
        lev5.SetActive(false);
        lev6.SetActive(false);
        lev7.SetActive(false);
        lev8.SetActive(false);
        lev9.SetActive(false);


	
	}

    /// <summary>
    /// The flags are not read again here, so a level saved while this menu is running appears only
    /// after Start runs again.
    /// </summary>
    void  Update (){
        if (selesai2 == 1)
        lev2.SetActive (true);
        else
            lev2.SetActive (false);
        if (selesai3 == 1)
            lev3.SetActive (true);
        else
            lev3.SetActive (false);
        if (selesai4 == 1)
            lev4.SetActive (true);
        else
            lev4.SetActive (false); 
        if (selesai5 == 1)
            lev5.SetActive (true);
        else
            lev5.SetActive (false); 
        if (selesai6 == 1)
            lev6.SetActive (true);
        else
            lev6.SetActive (false);
        if (selesai7 == 1)
            lev7.SetActive (true);
        else
            lev7.SetActive (false);
        if (selesai8 == 1)
            lev8.SetActive (true);
        else
            lev8.SetActive (false);
        if (selesai9 == 1)
            lev9.SetActive (true);
        else
            lev9.SetActive (false); 
    }
}
