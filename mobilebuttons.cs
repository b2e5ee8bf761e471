using UnityEngine;

public class mobilebuttons : MonoBehaviour {
   
	public bool forMobile;
	public GUITexture focus;
	public GUITexture shoot;
	
	// Use this for initialization
	void Start () {
		// Set in Start, so multi-touch stays on for the whole app once this object loads.
		Input.multiTouchEnabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(forMobile == true)
		{
			Touch[] touches = Input.touches;
		}
	}
	
	/// <summary>
	/// Unity does not call a method named Main, so this box is drawn only if something calls it.
	/// </summary>
	void Main()
	{
		GUI.Box(new Rect(10,10,100,90), "Loader Menu");
	}
}
