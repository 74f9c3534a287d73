/*
 * Plays scripted input lines through Program.Run and asserts on the text the scene prints. xUnit
 * makes a new instance for each test, so the constructor deletes the saved prefs, redirects the
 * console into output, resets one shared static value and builds a fresh scene. Run empties output
 * first, so each call returns only what its own lines printed, and Has requires every given
 * fragment in that text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the scripts keep static state between scenes, as in Unity
public class GameTests
{
	StringWriter output = new StringWriter();

	public GameTests()
	{
		File.Delete("playerprefs.txt");
		Console.SetOut(output);
		xFruit_PlayGame.MyGlobalInt.SharedInstance._int = 0;
		Program.Build();
	}

	string Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach(string line in lines)
			Program.Run(line);
		return output.ToString();
	}

	static void Has(string text, params string[] parts)
	{
		foreach(string part in parts)
			Assert.Contains(part, text);
	}

	[Fact]
	public void ModeArrowsCycleBothWays()
	{
		Has(Run("click Next", "show"), "Mode \"Timer\"");
		Has(Run("click Next", "show"), "Mode \"Both\"");
		// The third Next wraps from Both back to Classis, and the button sound plays.
		Has(Run("click Next", "show"), "Mode \"Classis\"", "AudioSource.Play");
		Has(Run("click Pre", "show"), "Mode \"Both\"");
	}

	[Fact]
	public void PlayStoresTheModeAndLoadsTheLevel()
	{
		// The trailing comma pins the exact number in show's last line.
		Has(Run("click Play", "show"), "AudioSource.Play", "Application.LoadLevel loading", "mode 1,");
		Has(Run("click Next", "click Play", "show"), "mode 2,");
		Has(Run("click Next", "click Play", "show"), "mode 3,");
	}

	[Fact]
	public void MenuCreatesTheBanner()
	{
		// No Run has cleared output yet, so it still holds what the constructor's Build printed.
		Has(output.ToString(), "AdMob.init", "AdMob.createBanner SMART_BANNER BOTTOM_CENTER");
	}

	[Fact]
	public void SoundSwitchMutesAndUnmutes()
	{
		string text = Run("click Sound", "click Next", "show");
		Assert.DoesNotContain("AudioSource.Play", text);
		Assert.Equal(0, AudioListener.volume);
		Has(text, "Sound sound_press");
		// The second click puts the static volume back to 1 as well as the sprite.
		Has(Run("click Sound", "click Next", "show"), "AudioSource.Play", "Sound sound_normal");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MoreGamesOpensTheStorePage()
	{
		Has(Run("click MoreGame"), "AudioSource.Play", "Application.OpenURL https://play.google.com/store/apps/details?id=com.example.moregame");
	}

	[Fact]
	public void QuitAsksTheApplicationToQuit()
	{
		Has(Run("click Quit"), "AudioSource.Play", "Application.Quit");
	}

	[Fact]
	public void KillBurstsTheItemOnce()
	{
		Run("send Melon Kill", "send Melon Kill");
		GameObject[] pieces = Scene.objects.Where(g => g.name.EndsWith("(Clone)")).ToArray();
		Assert.Equal(new[] { "MelonLeft(Clone)", "MelonRight(Clone)" }, pieces.Select(g => g.name));
		foreach(GameObject piece in pieces)
		{
			Vector3 v = piece.rigidbody.velocity, spin = piece.rigidbody.angularVelocity;
			Assert.Equal("(2, 3, 0)", piece.transform.position.ToString());
			Assert.NotEqual(default(Quaternion), piece.transform.rotation);
			// Each piece's velocity lies on a unit sphere around (0, 1, 0), checked to 4 decimal
			// places, and its spin is a unit vector.
			Assert.Equal(1, v.x * v.x + (v.y - 1) * (v.y - 1) + v.z * v.z, 4);
			Assert.Equal(1, spin.x * spin.x + spin.y * spin.y + spin.z * spin.z, 4);
		}
	}

	[Fact]
	public void TakeScoreCountsEachIconAndPopsIt()
	{
		const string counts = "KiwiCount \"2 x \"\nPlumCount \"1 x \"\nLimeCount \"0 x \"";
		// wait 0.1 runs two frames, so the Kiwi icon is caught still scaled up; Lime was never
		// taken and stays at 0.
		Has(Run("send Score TakeScore Kiwi", "send Score TakeScore Kiwi", "send Score TakeScore Plum", "wait 0.1", "show"), "ScoreText \"Scores: 3\"", counts, "Kiwi scale (1.6, 1.6, 1.6)");
		string text = Run("send Score TakeScore Apple", "wait 0.5", "show");
		Has(text, "ScoreText \"Scores: 4\"", counts);
		// Apple has no icon: the score rises to 4 but the counts stay, and after ten more frames
		// no object prints a scale, so every icon is back to 1.
		Assert.DoesNotContain("scale", text);
	}

	[Fact]
	public void BombSlowsTimeThenEndsTheRound()
	{
		// timeScale already reads 0.4 before any frame has run.
		Has(Run("send Score TakeScore Kiwi", "send Bomb SlowAndBigBang", "show"), "timeScale 0.4");
		Has(Run("wait 1.5", "show"), "GameOverPanel hidden");
		// A newline right after a name means no hidden mark, so the panel now shows; 2.5 seconds
		// have passed in all.
		Has(Run("wait 1", "show"), "timeScale 1,", "GameOverPanel\n", "PanelScoreText \"Scores: 1\"", "Pause hidden", "high score 1");
	}

	[Fact]
	public void BestScoreOutlivesTheRunAndALowerScoreKeepsIt()
	{
		Run("send Score TakeScore Kiwi", "send Score TakeScore Kiwi", "send Bomb SlowAndBigBang", "wait 2.5");
		// Rebuilding keeps playerprefs.txt, so the best score of 2 is read back.
		Program.Build();
		Has(Run("show"), "HighScoreText \"High Scores: 2\"");
		Has(Run("send Score TakeScore Kiwi", "send Bomb SlowAndBigBang", "wait 2.5", "show"), "PanelScoreText \"Scores: 1\"", "HighScoreText \"High Scores: 2\"", "high score 2");
	}

	[Fact]
	public void GameOverScreenDimsAfterEightSecondsUntilATap()
	{
		Has(Run("send Bomb SlowAndBigBang", "wait 9.5", "show"), "Stats \"Stats\"");
		Has(Run("wait 1", "show"), "Stats \"\"", "Facebook hidden", "SmartphonePanel hidden", "Restart playagain_shadow_new at (-1, 0, 0)", "Back home_shadow_new at (1, 0, 0)");
		// A click on Score brings back the normal sprites, and 162 more frames dim them again.
		Has(Run("click Score", "show"), "Restart playagain_normal", "Back home_normal");
		Has(Run("wait 8.1", "show"), "Restart playagain_shadow_new");
	}

	[Fact]
	public void PlayAgainResetsTheRound()
	{
		// After Play Again, show expects the first-round layout back: buttons at their start
		// points, counts and score zeroed, timer text empty.
		Has(Run("send Score TakeScore Kiwi", "send Bomb SlowAndBigBang", "wait 11", "click Restart", "wait 0.3", "show"), "AudioSource.Play", "AdMob.requestInterstital",
			"GameOverPanel hidden", "ScoreText \"Scores: 0\"", "KiwiCount \"0 x \"", "TimerText \"\"", "HighScore\n", "Pause\n", "SmartphonePanel\n", "Facebook\n", "Restart playagain_normal at (-1, -1, 0)", "Back home_normal at (1, -1, 0)");
		Has(Run("send Score TakeScore Kiwi", "wait 0.1", "show"), "ScoreText \"Scores: 1\"");
	}
}
