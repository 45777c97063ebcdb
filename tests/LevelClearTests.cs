using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so all tests stay in this one class, which xunit runs one test at a time.
public class LevelClearTests {
	StringWriter output = new StringWriter ();
	GameObject player;

	// Builds the level's player with a kill count of 3, at the given kills, with no saved prefs.
	void Start (int level, int kills) {
		File.Delete ("PlayerPrefs.txt");
		Console.SetOut (output);
		GamePlay.globalDeath = kills;
		AudioListener.volume = 1;
		player = Program.BuildPlayer (level, 3);
	}

	// One GUI pass, with the player's click if any; returns what it printed.
	string Pass ((float, float)? click = null) {
		output.GetStringBuilder ().Clear ();
		GUI.click = click;
		player.SendMessage ("OnGUI");
		return output.ToString ();
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	public void ClearingDrawsEachPassSoundsAndAdsOnceAndSaves (int level) {
		Start (level, 3);
		string first = Pass (), second = Pass ();
		Assert.Contains ("play victorySound", first);
		Assert.Contains ("ad display", first);
		Assert.DoesNotContain ("victorySound", second);
		Assert.DoesNotContain ("ad ", second);
		Assert.Contains ("draw levelClear", second);
		Assert.Equal (3, second.Split ("button ").Length - 1);
		Assert.Contains ("level" + level + "cleared=true", File.ReadAllLines ("PlayerPrefs.txt"));
	}

	[Theory]
	[InlineData (1, 356, 4, true, 0)]
	[InlineData (1, 500, 3, false, 0)]
	[InlineData (1, 650, 1, false, 1)]
	[InlineData (2, 356, 5, true, 0)]
	[InlineData (2, 500, 4, false, 0)]
	[InlineData (2, 650, 1, false, 1)]
	public void ButtonLoadsItsSceneAndResetsKills (int level, float y, int scene, bool ad, float volume) {
		Start (level, 3);
		Pass ();
		string clicked = Pass ((940, y));
		Assert.Contains ("load scene " + scene, clicked);
		Assert.Contains ("play buttonClick", clicked);
		Assert.Equal (ad, clicked.Contains ("ad display"));
		Assert.Equal (volume, AudioListener.volume);
		Assert.Equal (0, GamePlay.globalDeath);
		// Level 1 hides its overlay after a click; level 2 has no such flag and draws it while the count holds.
		GamePlay.globalDeath = 3;
		Assert.Equal (level == 2, Pass ().Contains ("draw levelClear"));
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	public void NothingHappensBelowTheCountOrOnAClickBesideTheButtons (int level) {
		Start (level, 2);
		Assert.Equal ("", Pass ((940, 356)));
		Assert.False (File.Exists ("PlayerPrefs.txt"));
		GamePlay.globalDeath = 3;
		Assert.DoesNotContain ("load scene", Pass ((100, 100)));
		Assert.Equal (3, GamePlay.globalDeath);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	public void ModuleFailureLoadsADisplayAd (int level) {
		Start (level, 0);
		player.SendMessage ("onModuleFailedEvent");
		Assert.Contains ("ad display", output.ToString ());
	}
}
