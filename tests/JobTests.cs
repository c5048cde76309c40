/*
 * Builds small scenes by hand, sets the shared engine statics, sends the scripts their messages
 * and asserts on active flags, saved values, ad calls and the loaded level name. Round and Button
 * make fresh objects for each test, and GameObject.Find gets the newest object of a name. At and
 * Touch each drive one frame, with a given clock time or touch.
 */
using System.Drawing;
using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;

// One class: the engine's statics are shared, so these tests run one after another.
public class JobTests
{
	[Fact]
	public void MenuShowsOnlyUnlockedLevels()
	{
		// Only level 3 is flagged 1, and the asserts below expect lev3 shown with lev2 and lev4
		// hidden.
		PlayerPrefs.SetInt("savedlevel2", 0);
		PlayerPrefs.SetInt("savedlevel3", 1);
		PlayerPrefs.SetInt("savedlevel4", 0);
		GameObject menu = new GameObject("menu");
		aturMenu levels = menu.AddComponent<aturMenu>();
		GameObject[] buttons = Enumerable.Range(1, 9).Select(i => new GameObject("lev" + i)).ToArray();
		// Each button goes into the aturMenu field of the same name; if no such field exists,
		// GetField gives null and the test throws.
		foreach (GameObject button in buttons)
			typeof(aturMenu).GetField(button.name).SetValue(levels, button);

		menu.SendMessage("Start");
		Assert.All(buttons.Skip(1), button => Assert.False(button.active));
		menu.SendMessage("Update");
		Assert.True(buttons[2].active);
		Assert.False(buttons[1].active);
		Assert.False(buttons[3].active);
	}

	static setWaktu Round(int score)
	{
		new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		GameObject timer = new GameObject("timer");
		timer.AddComponent<GUIText>();
		setWaktu round = timer.AddComponent<setWaktu>();
		round.popup = new GameObject("popup");
		round.popupGO = new GameObject("popupGO");
		round.popupGO.SetActive(false);
		// One minute and 30 seconds make a 90 s round, read as "1:30" at time 0.
		round.CountMinutes = 1;
		round.CountSeconds = 30;
		round.scoreMax = 10;
		round.level = 5;
		// Cleared so that a save from another test cannot pass the check.
		PlayerPrefs.SetInt("savedlevel5", 0);
		GameManager.score = score;
		// A won round leaves timeScale at 0, so the clock statics must be reset.
		Time.time = 0;
		Time.timeScale = 1;
		timer.SendMessage("Awake");
		return round;
	}

	static string At(setWaktu round, float time)
	{
		Time.time = time;
		round.gameObject.SendMessage("OnGUI");
		return round.guiText.text;
	}

	[Fact]
	public void WonRoundShowsPopupPausesSavesAndAsksForAnAd()
	{
		setWaktu round = Round(10);
		Assert.Equal("1:30", At(round, 0));
		// With 89.5 s left, the label still shows 1:30, so the part second counts as a whole one.
		Assert.Equal("1:30", At(round, 0.5f));
		At(round, 89.5f);
		Assert.False(round.popup.active);
		// Score 10 reaches scoreMax 10, so running out of time is a win. The round pauses, saves
		// level 5 as 1 and asks for one ad.
		At(round, 90);
		At(round, 90);
		Assert.True(round.popup.active);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("savedlevel5"));
		Assert.Equal(1, round.interstitial.calls);
	}

	[Fact]
	public void LostRoundShowsGameOverAndSavesNothing()
	{
		// Score 9 is one short of scoreMax, so time out shows game over and saves nothing. One ad
		// is still asked for.
		setWaktu round = Round(9);
		At(round, 90);
		At(round, 90);
		Assert.True(round.popupGO.active);
		Assert.False(round.popup.active);
		Assert.Equal(0, PlayerPrefs.GetInt("savedlevel5"));
		Assert.Equal(1, round.interstitial.calls);
	}

	static tombol Button()
	{
		GameObject button = new GameObject("lev2");
		// The rectangle spans x from 100 to 200 and y from 0 to 100.
		button.AddComponent<GUITexture>().pixelInset = new RectangleF(100, 0, 100, 100);
		tombol script = button.AddComponent<tombol>();
		script.level = "level2";
		button.SendMessage("Start");
		return script;
	}

	static string Touch(tombol button, TouchPhase phase, float x)
	{
		// Score 7 and a null level name let the caller see whether the touch reset the score and
		// what it loaded.
		GameManager.score = 7;
		Application.loadedLevelName = null;
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 50) } };
		button.gameObject.SendMessage("Update");
		return Application.loadedLevelName;
	}

	[Fact]
	public void TouchOnButtonResetsScoreAndLoadsItsLevel()
	{
		Assert.Equal("level2", Touch(Button(), TouchPhase.Began, 150));
		Assert.Equal(0, GameManager.score);
	}

	[Fact]
	public void TouchThatMissesOrDoesNotBeginOrIsHiddenLoadsNothing()
	{
		tombol button = Button();
		// x 250 falls outside the 100 to 200 span. A Moved touch inside it does not count either.
		Assert.Null(Touch(button, TouchPhase.Began, 250));
		Assert.Null(Touch(button, TouchPhase.Moved, 150));
		Assert.Equal(7, GameManager.score);
		// ShowGUI is static, so it stays false for later tests in the same run. It also hides the
		// texture during Update.
		tombol.ShowGUI = false;
		Assert.Null(Touch(button, TouchPhase.Began, 150));
		Assert.False(button.guiTexture.enabled);
	}
}
