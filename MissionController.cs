using UnityEngine;

public class MissionController : MonoBehaviour {
	public GameObject[] missions;
	public Material[] skyboxs;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
		for(int i = 0; i < missions.Length; i++)
		{
			// missionAlter counts from 1 and the array from 0, so position 3 turns on missions[2]
			// with skyboxs[2]; skyboxs must be at least as long as missions.
			if(i == Main_Menu.missionAlter -1 )
			{
				missions[i].SetActive(true);
				// Runs every frame, so this overrides any skybox set elsewhere in the scene.
				RenderSettings.skybox = skyboxs[i];
			}
			else{
				missions[i].SetActive(false);
			}
		}
	}
}
