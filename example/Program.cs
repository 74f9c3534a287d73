// The start: builds the scene's objects wired as the editor would, then turns lines on standard input into taps, messages and frames.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	const float step = 0.05f;

	/// <summary>
	/// Creates a named object at (x, y, 0); the GameObject constructor also adds it to
	/// Scene.objects, so it takes part in frames and in show.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new()
	{
		return Make(name, x, y).AddComponent<T>();
	}

	public static void Build()
	{
		// Clearing first lets Build run again, as the tests do, with no objects or coroutines left
		// from the last scene; statics held by the scripts stay.
		Scene.Clear();
		UILabel mode = Add<UILabel>("Mode");
		xFruit_PlayGame play = Add<xFruit_PlayGame>("Play");
		// Play and both arrows share this one Mode label.
		play._mode = mode;
		foreach(string arrow in new[] { "Next", "Pre" })
		{
			xFruit_Mode m = Add<xFruit_Mode>(arrow);
			m._mode = mode;
			m._instanes = play;
		}
		Add<xFruit_Sounds>("Sound").gameObject.AddComponent<UISprite>();
		Add<xFruit_Moregame>("MoreGame");
		Add<xFruit_Quit>("Quit");
		// The AudioSource sits on the same object because the manager's Start takes it from there.
		Add<xFruit_Sounds_Manager>("Sounds_Manager").gameObject.AddComponent<AudioSource>();

		xFruit_Score s = Add<xFruit_Score>("Score");
		s._scoreText = Add<UILabel>("ScoreText");
		s._highScoreText = Add<UILabel>("HighScoreText");
		s._scoreTextInPanel = Add<UILabel>("PanelScoreText");
		s._scores = Add<UILabel>("Stats");
		s._scores.text = "Stats";
		s._gameoverPanel = Make("GameOverPanel");
		s._gameoverPanel.SetActive(false);
		s._instances_V = Add<xFruit_Variables>("Variables");
		s._instances_GameManager = Add<xFruit_Game_Manager>("GameManager");
		s._instances_GameManager._timerText = Add<UILabel>("TimerText");
		s._instances_GameManager._timerText.text = "0:30";
		s._timer = s._instances_GameManager._timerText.gameObject;
		s._highScore = Make("HighScore");
		// Icons and their count labels line up by index, and each label is named after its icon
		// plus Count, e.g. KiwiCount.
		s._smartPhoneName = new[] { "Kiwi", "Plum", "Lime" }.Select(n => Make(n)).ToArray();
		s._smartPhoneText = s._smartPhoneName.Select(g => Add<UILabel>(g.name + "Count")).ToArray();
		s._smartphonePanel = Make("SmartphonePanel");
		s._facebookButton = Make("Facebook");
		s._pauseButton = Make("Pause");
		// These targets sit one unit above the buttons' own start points, so show reveals which
		// place each button is at.
		s._PlayAgainPos = Make("PlayAgainPos", -1, 0);
		s._BackPos = Make("BackPos", 1, 0);
		s._restartButton = Add<UISprite>("Restart", -1, -1).gameObject;
		s._backButton = Add<UISprite>("Back", 1, -1).gameObject;
		s._restartButton.GetComponent<UISprite>().spriteName = "playagain_normal";
		s._backButton.GetComponent<UISprite>().spriteName = "home_normal";
		s._intances_Restart = s._restartButton.AddComponent<xFruit_Restart>();
		s._intances_Restart._gameoverPanel = s._gameoverPanel;
		s._intances_Restart._instances_V = s._instances_V;

		Add<xFruit_Trigger_GameOver>("Bomb")._instances = s;
		xFruit_Prefabs_Manager melon = Add<xFruit_Prefabs_Manager>("Melon", 2, 3);
		melon.prefab = new[] { "MelonLeft", "MelonRight" }.Select(n => Add<Rigidbody>(n).gameObject).ToArray();
		// The pieces are prefabs: assets, not objects of the scene
		Scene.objects.RemoveAll(g => melon.prefab.Contains(g));
		// One frame so that every active object runs Start before the first input line.
		Scene.Frame(step);
	}

	public static void Run(string line)
	{
		string[] w = line.Split(' ');
		// The second word names the target; target is null when there is no second word or no
		// object has that name, and the first match wins among duplicates.
		GameObject target = Scene.objects.FirstOrDefault(g => w.Length > 1 && g.name == w[1]);
		switch(w[0])
		{
			case "click":
				// Frame clears this flag at its end, so GetMouseButtonDown reads true only during
				// the one frame between press and release.
				Input.mouseDown = true;
				target.SendMessage("OnPress", true);
				Scene.Frame(step);
				target.SendMessage("OnPress", false);
				target.SendMessage("OnClick");
				break;
			case "send":
				// An optional fourth word is the single argument, e.g. send Score TakeScore Kiwi
				// calls TakeScore("Kiwi"); a method with no parameters gets none.
				target.SendMessage(w[2], w.Length > 3 ? w[3] : null);
				break;
			case "wait":
				// Seconds round to whole frames: wait 0.1 gives 2 frames and wait 8.1 gives 162.
				for(int i = (int)Math.Round(float.Parse(w[1]) / step); i > 0; i--)
					Scene.Frame(step);
				break;
			case "show":
				foreach(GameObject g in Scene.objects)
				{
					UILabel label = g.GetComponent<UILabel>();
					UISprite sprite = g.GetComponent<UISprite>();
					// Defaults are left out, position only when not zero and scale only when not
					// 1, so a line such as Restart playagain_normal at (-1, -1, 0) lists just what
					// differs.
					Console.WriteLine(g.name + (g.activeSelf ? "" : " hidden") + (label ? " \"" + label.text + "\"" : "") + (sprite ? " " + sprite.spriteName : "")
						+ (g.transform.position.Equals(default(Vector3)) ? "" : " at " + g.transform.position)
						+ (g.transform.localScale.Equals(new Vector3(1, 1, 1)) ? "" : " scale " + g.transform.localScale)
						+ (g.rigidbody ? " velocity " + g.rigidbody.velocity : ""));
				}
				Console.WriteLine("timeScale " + Time.timeScale + ", mode " + xFruit_Mode.MyGlobalMode.SharedInstance._mode + ", high score " + PlayerPrefs.GetInt("highscore"));
				break;
		}
	}

	public static void Main()
	{
		Build();
		string line;
		while((line = Console.ReadLine()) != null)
			Run(line);
	}
}
