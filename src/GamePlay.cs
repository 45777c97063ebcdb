using UnityEngine;

public class GamePlay : MonoBehaviour {
	// Kills so far in the level; each level-clear screen compares it with its localDeath.
	public static int globalDeath;
}
