using UnityEngine;

public class cameraMovement : MonoBehaviour {
	int rotatePosition = 1;
	public int speed = 2;
	// Use this for initialization
	void Start () {
		transform.Rotate(new Vector3(0,0,0));
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The int step truncates, e.g. speed 2 at 60 fps gives 2*0.0167=0.03, i.e. 0, so the angle
		// grows only on frames longer than half a second.
		if(rotatePosition <= 360)
		{
			rotatePosition += (int) (speed * Time.deltaTime);
			// Rotate is relative, so the value is added to the current yaw each frame and acts as
			// a speed, not an angle.
			transform.Rotate(new Vector3(0,rotatePosition, 0));
		}
		else
		{
			rotatePosition = 0;
		}
	
	}
}
