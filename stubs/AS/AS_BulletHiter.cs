// Stand-in for the bullet asset's AS_BulletHiter: the base of a component a bullet hits.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	public AudioClip hitSound;

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}

	// Plays the hit clip at the point the bullet struck.
	public void AddAudio(Vector3 point)
	{
		AudioSource.PlayClipAtPoint(hitSound, point);
	}
}
