using UnityEngine;

// Moves the enemy; Hit_Body turns it off when the enemy is shot.
public class Marine_Troop_Climb : MonoBehaviour {
}
