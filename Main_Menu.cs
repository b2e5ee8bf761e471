using UnityEngine;

public class Main_Menu : MonoBehaviour {
	// The mission to play, and its position 1..TOTALMISSIONS in browse order (1,5,2,6,3,7,4,8).
	public static int missionNumber = 1;
	public static int missionAlter = 1;
	public const int TOTALMISSIONS = 8;
	// The number of level scenes, L1..L8: the suffix of each mission's unlock key.
	public const int TOTAL_LEVELS = 8;
}
