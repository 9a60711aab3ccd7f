// The example start: does the engine's part for the scripts in src/. It builds the scene that their fields expect,
// sends Awake and Start, then turns each typed line into a player's button press, touch or frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Holds every object made by Add, in the order made, so Broadcast reaches them all; the screens
// are not in it and get no messages.
List<GameObject> scene = new List<GameObject>();
// The object just appended is scene[^1], so the new component is returned to the caller for
// wiring.
T Add<T>(string name) where T : Component, new()
{
	scene.Add(new GameObject(name));
	return scene[^1].AddComponent<T>();
}

// Screens are looked up by index 0 to 6 in this order.
GameObject[] screens = "StartMenu CharacterChoose GameFinish GameContainer AntSmasher ZigZag BirdSmasher".Split(' ')
	.Select(name => new GameObject(name)).ToArray();
// Turns off CharacterChoose, GameFinish and GameContainer, so StartMenu and the three minigames
// start active.
for (int i = 1; i < 4; i++)
	screens[i].SetActive(false);
Text controlsText = Add<Text>("ControlsText"), meleeText = Add<Text>("MeleeText");
// The Player object carries a Collider2D and a Player, while Rock carries only a collider, so
// touching each one tests both cases.
Add<Collider2D>("Player").gameObject.AddComponent<Player>();
Add<Collider2D>("Rock");
GameFinishFlag flag = Add<GameFinishFlag>("FinishFlag");
flag.levelsCompleted = 3;
Add<GameManager>("GameManager");
AdManager ads = Add<AdManager>("AdManager");
(ads.StartMenu, ads.CharacterChoose) = (screens[0], screens[1]);
Add<AdManagerTwo>("AdManagerTwo").gameFinish = screens[2];
Add<AlwaysVisible>("AlwaysVisible").gameContainer = screens[3];
ChooseRandom chooser = Add<ChooseRandom>("ChooseRandom");
(chooser.antSmasher, chooser.zigZag, chooser.birdSmasher) = (screens[4], screens[5], screens[6]);
GUIChanger gui = Add<GUIChanger>("GUIChanger");
(gui.textObject, gui.textObjectMeelee) = (controlsText.gameObject, meleeText.gameObject);
AdMobScript adMob = Add<AdMobScript>("AdMobScript");

// SendMessage calls the named method on each component that has it, private ones too.
void Broadcast(string message) => scene.ForEach(item => item.SendMessage(message));
void Show() => Console.WriteLine("coins: " + PlayerPrefs.GetInt(GlobalValue.Coins) + ", game finished: " + MenuManager.isGameFinish
	+ "\nactive: " + string.Join(", ", screens.Where(screen => screen.activeSelf).Select(screen => screen.name))
	+ "\n" + (controlsText.text + " | " + meleeText.text).Replace("\n", " "));

Dictionary<string, ShowResult> viewer = new Dictionary<string, ShowResult> {
	["ad"] = ShowResult.Finished, ["ad skipped"] = ShowResult.Skipped, ["ad failed"] = ShowResult.Failed };
// Every object gets Awake before any gets Start.
Broadcast("Awake");
Broadcast("Start");
Show();
// Runs until input ends, when ReadLine gives null; Show prints the state after every line, known
// or not.
for (string line; (line = Console.ReadLine()?.Trim()) != null; Show())
{
	// With no space, IndexOf gives -1 and the argument is the whole line.
	string argument = line.Substring(line.IndexOf(' ') + 1);
	if (viewer.TryGetValue(line, out ShowResult result))
	{
		Advertisement.ViewerAction = result;
		ads.ShowAd();
	}
	else if (line == "noads") Advertisement.AdsReady = false;
	else if (line == "characters") ads.OpenCharacterChoose();
	else if (line == "controls") gui.GuiChange();
	else if (line == "melee") gui.MeleeChange();
	else if (line == "frame") Broadcast("Update");
	else if (line == "interstitial") adMob.ShowInit();
	else if (line.StartsWith("url ")) chooser.OpenURL(argument);
	else if (line.StartsWith("touch ") && scene.Find(item => item.name == argument)?.GetComponent<Collider2D>() is Collider2D other)
		flag.gameObject.SendMessage("OnTriggerEnter2D", other);
}
