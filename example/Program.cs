// Plays the Unity engine's part, which is not here: builds the level and menu scenes, sends the
// scripts their messages frame by frame and prints what they did. Arguments: <score> <x> <y>.
using System;
using System.Drawing;
using System.Linq;
using System.Numerics;
using UnityEngine;

// The level scene.
AdmobVNTIS_Interstitial ad = new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
GameObject timer = new GameObject("timer");
timer.AddComponent<GUIText>();
setWaktu round = timer.AddComponent<setWaktu>();
round.popup = new GameObject("popup");
round.popupGO = new GameObject("popupGO");
round.popupGO.SetActive(false);
round.CountSeconds = 3;
round.scoreMax = 10;
round.level = 2;
GameManager.score = int.Parse(args[0]);
timer.SendMessage("Awake");
while (!round.popup.active && !round.popupGO.active)
{
	timer.SendMessage("OnGUI");
	Console.WriteLine(round.guiText.text);
	Time.time += 0.5f * Time.timeScale;
}
Console.WriteLine((round.popup.active ? "win popup" : "game-over popup") + " up; savedlevel2 = " + PlayerPrefs.GetInt("savedlevel2") + "; ads asked for: " + ad.calls);

// The menu scene.
GameObject menu = new GameObject("menu");
aturMenu levels = menu.AddComponent<aturMenu>();
GameObject[] buttons = Enumerable.Range(1, 9).Select(i => new GameObject("lev" + i)).ToArray();
for (int i = 0; i < 9; i++)
{
	buttons[i].AddComponent<GUITexture>().pixelInset = new RectangleF(i * 100, 0, 100, 100);
	buttons[i].AddComponent<tombol>().level = "level" + (i + 1);
	typeof(aturMenu).GetField(buttons[i].name).SetValue(levels, buttons[i]);
	buttons[i].SendMessage("Start");
}
menu.SendMessage("Start");
menu.SendMessage("Update");
Console.WriteLine("shown: " + string.Join(" ", buttons.Where(b => b.active).Select(b => b.name)));
Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(float.Parse(args[1]), float.Parse(args[2])) } };
foreach (GameObject button in buttons)
	button.SendMessage("Update");
Console.WriteLine(Application.loadedLevelName == null ? "no level loaded" : "loaded " + Application.loadedLevelName);
