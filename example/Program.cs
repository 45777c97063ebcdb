using System;
using UnityEngine;

// Does the engine's part for one level: usage LEVEL ZOMBIES, then a command a frame on standard input.
public class Program {
	// Builds the player as the level's scene would, loads that scene (level 1 is scene 3, level 2 scene 4) and starts it.
	public static GameObject BuildPlayer (int level, int zombies) {
		GameObject player = new GameObject ("Player");
		player.AddComponent<AudioSource> ();
		dynamic script = player.AddComponent (level == 1 ? typeof (PlayerFire1) : typeof (PlayerFire2));
		script.localDeath = zombies;
		script.gameCleardSkin = new GUISkin { customStyles = new[] { new GUIStyle (), new GUIStyle (), new GUIStyle () } };
		script.hideTexture = new Texture { name = "hideTexture" };
		script.levelClear = new Texture { name = "levelClear" };
		script.victorySound = new AudioClip { name = "victorySound" };
		script.buttonClick = new AudioClip { name = "buttonClick" };
		Application.loadedLevel = level + 2;
		player.SendMessage ("Start");
		return player;
	}

	public static void Main (string[] args) {
		GameObject player = BuildPlayer (int.Parse (args[0]), int.Parse (args[1]));
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] command = line.Split (' ');
			if (command[0] == "kill") GamePlay.globalDeath++;
			if (command[0] == "click") GUI.click = (float.Parse (command[1]), float.Parse (command[2]));
			if (command[0] == "adfail") player.SendMessage ("onModuleFailedEvent");
			player.SendMessage ("OnGUI");
			// A click lasts one frame.
			GUI.click = null;
		}
		Console.WriteLine ("scene " + Application.loadedLevel + ", volume " + AudioListener.volume);
	}
}
