using UnityEngine;

public class FPSInputController : MonoBehaviour {
	// Kills so far; Hit_Body adds one when a shot enemy is removed.
	public static int score;
}
