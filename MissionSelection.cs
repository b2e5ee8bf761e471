/*
 * Draws the mission selection screen with immediate-mode GUI, laid out in a fixed 1024×768 space
 * that is scaled to the real screen. The player pages through the missions with previous and next
 * arrows and loads the chosen mission's scene. The static Main_Menu.missionAlter holds the
 * position being shown, and AlertMission turns that position into Main_Menu.missionNumber, the
 * scene number, because missions are shown in an order different from their scene numbers.
 * LockedAndUnlockedMissions reads saved PlayerPrefs progress to decide whether the play button
 * loads the scene or shows a two-second warning label.
 */
using UnityEngine;
using System.Collections;

public class MissionSelection : MonoBehaviour
{
    private float originalWidth = 1024.0f; //modified this and
    private float originalHeight = 768.0f; //this to your requiered screen size.
    /// <summary>
    /// Rebuilt on every OnGUI call from the current screen size, so a window resize takes effect on
    /// the next GUI pass.
    /// </summary>
    private Vector3 scale;
    private Sound sound;
    public Texture selectTexture;
    public GUIStyle textstyle;
    public GUIStyle lockedTexture;
    public Texture bgLockedLabel;
    public GUIStyle lockedLabel;
    public GUIStyle backButton;
    public GUIStyle next;
    public GUIStyle previous;
    public GUIStyle playLevel;
    public AudioClip buttonSound;
    /// <summary>
    /// Set and cleared only by Wait; while true, OnGUI draws the centred "CLEAR PREVIOUS MISSION"
    /// label over the screen.
    /// </summary>
    public bool isLableShown = false;
    /// <summary>
    /// Copied from missionAlter once in Start, so the banner keeps the value the scene opened with
    /// even after arrow clicks change missionAlter.
    /// </summary>
    int missionLabel;
    /// <summary>
    /// Counts Wait coroutines still running, so the label is hidden only when the last one
    /// finishes.
    /// </summary>
    int labelWaits;
    // Use this for initialization
    void Awake()
    {
        // Destroys the object tagged Sound, if one is found, as this screen wakes, before any
        // Start method runs.
        Destroy(GameObject.FindGameObjectWithTag("Sound"));
    }
    void Start()
    {
	 missionLabel = Main_Menu.missionAlter;
    }
    // Update is called once per frame
    void Update()
    {
		
    }
    //Shows required widget for the Mission Selection.
    void OnGUI()
    {
        //calculate the scale the matrix
        scale.x = Screen.width / originalWidth;
        // Example: a 1280×720 screen gives x = 1.25 and y = 0.9375, so a rect authored at x 1024
        // lands on the right edge.
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        //keeps the old matrix.
        Matrix4x4 oldMatrix = GUI.matrix;
        // From here on, every Rect is in the 1024×768 design space; the title's left edge is (1024
        // − 506) / 2 = 259.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        //shows MISSION SELETION TEXT in every scene.
        GUI.DrawTexture(new Rect((originalWidth - 506) / 2, 105, 526, 100), selectTexture);
        //BACK BUTTON
        if (GUI.Button(new Rect(2, 670, 330, 50), string.Empty, backButton))
        {
            // GetInt returns 0 for a key that was never saved, so click sounds play unless FX was
            // stored as a nonzero value.
            if (PlayerPrefs.GetInt("FX") == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(buttonSound);
            }
            Application.LoadLevel("mainmenu");
        }
        //STARTS FROM MISSION 2
        if (Main_Menu.missionAlter > 1)
        {
            // Drawn only above position 1, so this button never lowers missionAlter below 1.
            if (GUI.Button(new Rect(0, 310, 70, 84), string.Empty, previous))
            {
                if (PlayerPrefs.GetInt("FX") == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(buttonSound);
                }
                if (Main_Menu.missionAlter > 0)
                {
                    Loader();
                    // missionAlter must change before AlertMission runs, because AlertMission maps
                    // the new position to a scene number.
                    Main_Menu.missionAlter -= 1;
                    AlertMission();
                }
            }
        }
        //UPTO THE LAST MISSION.
        if (Main_Menu.missionAlter < Main_Menu.TOTALMISSIONS)
        {
            // Drawn only below TOTALMISSIONS, so paging stops at the last mission.
            if (GUI.Button(new Rect(originalWidth - 70, 310, 70, 84), string.Empty, next))
            {
                if (Main_Menu.missionAlter > 0 && Main_Menu.missionAlter < Main_Menu.TOTALMISSIONS)
                {
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
                    Loader();
                    Main_Menu.missionAlter += 1;
                    AlertMission();
                }
            }
        }

        // Saves the current position on every OnGUI call, and Unity calls OnGUI more than once per
        // frame for layout and repaint events.
        PlayerPrefs.SetInt("Mission", Main_Menu.missionAlter);
		// Values 1 through 8 each draw the same backing texture and styled label; any other value
		// draws no banner.
		if(missionLabel == 1)
		{			
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		else if(missionLabel == 2)
		{
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		else if(missionLabel == 3)
		{		
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		else if(missionLabel == 4)
		{		
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		else if(missionLabel == 5)
		{		
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		else if(missionLabel == 6)
		{		
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}	
		else if(missionLabel == 7)
		{		
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		else if(missionLabel == 8)
		{		
			GUI.DrawTexture(new Rect(192, originalHeight - 150, 600, 150), bgLockedLabel);
			GUI.Label(new Rect(145, originalHeight - 100, 700, 84), string.Empty, textstyle);
		}
		
		// The play button is drawn after the banner, so it sits on top where the two overlap.
		LockedAndUnlockedMissions();
		
		if(isLableShown == true)
		{
			// Centred in the design space at x (1024 − 550) / 2 = 237 and y (768 − 150) / 2 = 309.
			GUI.Label(new Rect((originalWidth - 550)/2, (originalHeight-150)/2, 550, 150), "CLEAR PREVIOUS MISSION", lockedLabel);
		}
        // Restoring the matrix keeps this scaling from affecting GUI drawn by other scripts.
        GUI.matrix = oldMatrix;
    }
    /// <summary>
    /// Draws the play button at the bottom right for the current missionNumber. Mission 1 is always
    /// playable. Every other mission checks the saved key "Level_N_" + TOTAL_LEVELS, where N is the
    /// scene number shown one position earlier. For example, position 3 holds mission 2, and
    /// position 2 holds mission 5, so mission 2 checks Level_5_. A stored 0, or no key at all,
    /// shows the locked button, and clicking it only starts Wait.
    /// </summary>
    void LockedAndUnlockedMissions()
    {
        if (Main_Menu.missionNumber == 1)
        {
            if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
			{
                if (PlayerPrefs.GetInt("FX") == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(buttonSound);
                }
				LevelLoadOfSelectedMission ();	
			}
        }
        else if (Main_Menu.missionNumber == 2)
        {
            // Mission 2 unlocks once mission 5, the one shown just before it, has a nonzero saved
            // value under its key.
            if (PlayerPrefs.GetInt("Level_5_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, lockedTexture))
				{
					// Each click starts another two-second coroutine; the label stays until the last ends.
					StartCoroutine(Wait());
				}
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
				{
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
				}
			}
        }
        else if (Main_Menu.missionNumber == 3)
        {
            if (PlayerPrefs.GetInt("Level_6_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, lockedTexture))
				{
					StartCoroutine(Wait());
				}
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
				{
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
					
				}
            }
        }
        else if (Main_Menu.missionNumber == 4)
        {
            if (PlayerPrefs.GetInt("Level_7_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, lockedTexture))
				{
					StartCoroutine(Wait());
				}
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
				{
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
				}
            }

        }
        else if (Main_Menu.missionNumber == 5)
        {
            // Mission 5, at position 2, depends on mission 1 at position 1.
            if (PlayerPrefs.GetInt("Level_1_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, lockedTexture))
				{
					StartCoroutine(Wait());
				}				
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
				{
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
				}
            }
        }
        else if (Main_Menu.missionNumber == 6)
        {
            if (PlayerPrefs.GetInt("Level_2_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth -333, 670, 330, 50), string.Empty, lockedTexture))
				{
					StartCoroutine(Wait());
				}
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
				{
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
				}
            }
        }
        else if (Main_Menu.missionNumber == 7)
        {
            if (PlayerPrefs.GetInt("Level_3_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, lockedTexture))
				{
					StartCoroutine(Wait());
				}
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
                {
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
                }
            }
        }
        else if (Main_Menu.missionNumber == 8)
        {
            // Mission 8, at the last position, depends on mission 4, which is shown at position 7.
            if (PlayerPrefs.GetInt("Level_4_" + Main_Menu.TOTAL_LEVELS) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, lockedTexture))
				{
					StartCoroutine(Wait());
				}
            }
            else
            {
                if (GUI.Button(new Rect(originalWidth - 333, 670, 330, 50), string.Empty, playLevel))
                {
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    }
					LevelLoadOfSelectedMission ();
                }
            }

        }
    }
	/// <summary>
	/// Records the chosen scene number and loads its scene.
	/// </summary>
	void LevelLoadOfSelectedMission()
	{
		// SkyBoxChange reads this key when the mission scene starts, to pick its skybox and fog.
		PlayerPrefs.SetInt("SelectMission", Main_Menu.missionNumber);
        Loader();
        // Scene names are "L" followed by the scene number, for example "L5" for the mission at
        // position 2.
        Application.LoadLevel("L" + Main_Menu.missionNumber);
	}

    void Loader()
    {
    }
    // function is used to alert next mission.
    void AlertMission()
    {
        // Position-to-scene mapping: 1→1, 2→5, 3→2, 4→6, 5→3, 6→7, 7→4, 8→8. Any other position
        // leaves missionNumber unchanged.
        if (Main_Menu.missionAlter == 1)
        {
            Main_Menu.missionNumber = 1;
        }
        else if (Main_Menu.missionAlter == 2)
        {
            Main_Menu.missionNumber = 5;
        }
        else if (Main_Menu.missionAlter == 3)
        {
            Main_Menu.missionNumber = 2;
        }
        else if (Main_Menu.missionAlter == 4)
        {
            Main_Menu.missionNumber = 6;
        }
        else if (Main_Menu.missionAlter == 5)
        {
            Main_Menu.missionNumber = 3;
        }
        else if (Main_Menu.missionAlter == 6)
        {
            Main_Menu.missionNumber = 7;
        }
        else if (Main_Menu.missionAlter == 7)
        {
            Main_Menu.missionNumber = 4;
        }
        else if (Main_Menu.missionAlter == 8)
        {
            Main_Menu.missionNumber = 8;
        }
    }
    // This is used to wait some time.
    IEnumerator Wait()
    {
		labelWaits++;
		isLableShown = true;
        yield return new WaitForSeconds(2);
		// Example: two clicks one second apart raise the count to 2. The first coroutine ends at
		// two seconds and leaves 1, so the label stays; the second ends at three seconds and
		// leaves 0, which hides it.
		isLableShown = --labelWaits > 0;
    }

}
