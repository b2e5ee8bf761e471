/*
 * At level start, picks the skybox and fog from the SelectMission value saved by mission
 * selection. Missions 1 and 2 get the sunny skybox, 3 the weather skybox, 4 night, 5 evening and 8
 * the fog-free skybox. Missions 6 and 7, or an unset key, which reads as 0, fall to the default.
 */
using UnityEngine;

public class SkyBoxChange : MonoBehaviour {

// skyboxes
	public Material defaultSkybox;
	public Material withoutFog_Skybox;
	public Material weatherSkybox;
	public Material nightSkybox;
	public Material sunnySkybox;
	public Material eveningSkybox;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("SelectMission") == 1 || PlayerPrefs.GetInt("SelectMission") == 2)
		{
			RenderSettings.skybox = 	sunnySkybox;
			
		}
		else if(PlayerPrefs.GetInt("SelectMission") == 3)
		{
			RenderSettings.skybox = 	weatherSkybox;
		}
		else if(PlayerPrefs.GetInt("SelectMission") == 4)
		{
			RenderSettings.skybox = 	nightSkybox;
		}
		else if(PlayerPrefs.GetInt("SelectMission") == 5)
		{
			RenderSettings.skybox = 	eveningSkybox;
		}
		else if(PlayerPrefs.GetInt("SelectMission") == 8)
		{
			RenderSettings.skybox = 	withoutFog_Skybox;
		}
		else{
			RenderSettings.skybox = 	defaultSkybox;
		}
		// Only 6 and 7 pass this test, so fog is enabled just for the missions that use the
		// default skybox.
		if(PlayerPrefs.GetInt("SelectMission") > 5 && PlayerPrefs.GetInt("SelectMission") < 8)
		{
			RenderSettings.fog = true;
		}
		else{
			RenderSettings.fog = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
