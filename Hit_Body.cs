/*
 * Reacts to bullet hits on enemy soldiers. OnHit compares the struck object's exact name against a
 * fixed set of names. On a match it stops that enemy's movement or behavior script, plays a death
 * sound, sets this object's Animator to a fall pose and starts the Kill coroutine. Kill waits
 * three seconds, adds one to a shared static score and destroys the body. OnHit relies on Start
 * having already fetched the Animator, and the isDestroyed flag shared by all guarded branches
 * lets their one-time steps run at most once per component.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Plugs into the bullet system by overriding OnHit from AS_BulletHiter; every call, matched or
/// not, ends by handing the same hit and bullet to the base implementation.
/// </summary>
public class Hit_Body : AS_BulletHiter 
{
	/// <summary>
	/// The Animator whose six bools every matched branch sets; it belongs to the object carrying
	/// this script, which is not necessarily the object named by hit.collider.
	/// </summary>
	public Animator animator;
	/// <summary>
	/// Clip that deathSound plays through this object's AudioSource as a one-shot, so overlapping
	/// hits layer copies rather than cutting one another off.
	/// </summary>
	public AudioClip enemyDeathSound;
	/// <summary>
	/// Set by the first guarded branch that runs and never cleared here, so the guarded steps
	/// (sound, disabling scripts, pose, Kill) run once for the life of this component, even if
	/// later hits land on other matching names; branches from the name Marine_Troop_gun onward
	/// neither read nor set it.
	/// </summary>
	private bool isDestroyed = false;

	// Use this for initialization
	void Start () {
		// This overwrites any Animator assigned in the Inspector. If this object has no Animator,
		// animator is null and every SetBool below throws.
		animator = GetComponent<Animator> ();
	}

	/// <summary>
	/// Tests the collider's GameObject name against each literal in turn with exact, case-sensitive
	/// string equality. All the literals are distinct, so at most one branch runs per call even
	/// though these are separate ifs rather than an else-if chain. A name that matches none, such
	/// as a copy made from a copy and so ending in (Clone)(Clone), goes straight to AddAudio and
	/// the base call.
	/// </summary>
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		// Names ending in (Clone) are the ones Unity gives to objects made with Instantiate. The
		// runner names share one recipe: shrink the CharacterController, add a Rigidbody, and on
		// the first guarded hit stop EnemyRunAndStop and the NavMeshAgent.
		if (hit.collider.gameObject.name == "Marine_Troo_RunM1_1(Clone)") {
			// The hit object must have a CharacterController. If it doesn't, controller is null and
			// the next line throws.
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			// This collapses the capsule to nearly nothing, so the corpse no longer takes up a
			// standing soldier's volume while it falls. It runs before the isDestroyed check, so it
			// happens on every hit.
			controller.height = 0;
			controller.radius = 0.001f;
			// The added Rigidbody lets physics move the collapsed body, so it can drop while the
			// death animation plays.
			hit.collider.gameObject.AddComponent<Rigidbody>();
			// Guards the one-time death steps; once the flag is set, later hits only redo the
			// controller and Rigidbody lines above.
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				// Disabling a MonoBehaviour stops Unity calling its Update and similar callbacks,
				// so EnemyRunAndStop no longer drives this enemy; if the object has no such
				// component, GetComponent returns null and this line throws.
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				// With the agent off, the NavMeshAgent no longer moves the transform along its
				// path, which leaves the fall to the Rigidbody and the animation.
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				// The other five bools are set false around belt, so belt ends as the only true
				// flag of the six; runner and gun branches use belt, while parachute, rifle and
				// climb branches use back instead.
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				// Starting by string name passes the body as Kill's single argument. The coroutine
				// runs on this component, so it stops if this GameObject is deactivated or
				// destroyed before the three seconds pass, and in that case no score is added.
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		// Same steps as the previous branch; because isDestroyed is shared, if an earlier branch
		// in this component already set it, only the controller and Rigidbody lines here take
		// effect.
		if (hit.collider.gameObject.name == "Marine_Troo_RunM1_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_Troo_RunM1_3(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		// The M2 runner names follow exactly the same recipe as the M1 ones.
		if (hit.collider.gameObject.name == "Marine_Troo_RunM2_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_Troo_RunM2_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		// The match includes the space before (1). Unlike the runner branches, this one stops the
		// Marine_Troop_rifle script instead of EnemyRunAndStop and the NavMeshAgent. It also uses
		// the belt pose, while the other rifle names further down use back.
		if (hit.collider.gameObject.name == "Marine_Troop_rifle (1)(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			// Writes a fixed message to the Unity console on every hit to this name, before the
			// guard is checked.
			Debug.Log ("fuck");
			if (isDestroyed == false ) {
				isDestroyed = true;
				// Here the script is disabled before the death sound, still inside the guard, so
				// later hits leave its state alone.
				hit.collider.gameObject.GetComponent<Marine_Troop_rifle>().enabled =false;
				deathSound ();
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		// Back to the runner recipe for the last M2 name.
		if (hit.collider.gameObject.name == "Marine_Troo_RunM2_3(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		// The M3 runner names repeat the same steps.
		if (hit.collider.gameObject.name == "Marine_Troo_RunM3_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_Troo_RunM3_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		if (hit.collider.gameObject.name == "Marine_Troo_RunM3_3(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		// The M4 runner names repeat the same steps.
		if (hit.collider.gameObject.name == "Marine_Troo_RunM4_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_Troo_RunM4_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_Troo_RunM4_3(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
				hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", true);
				animator.SetBool ("back", false);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		// Parachute names keep the shared shrink-and-Rigidbody start, but then stop
		// Marine_Parashute instead of the running scripts and switch to the back pose.
		if (hit.collider.gameObject.name == "Marine_ParaM1_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				// These settings go to the Rigidbody the object already holds. Gravity makes the
				// body drop, and freezeRotation stops physics from spinning it, so it falls
				// upright while the back pose plays.
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				// back true with belt false is the fall pose used for parachutists.
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_ParaM1_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		// The M2 to M4 parachute names repeat the M1 steps exactly.
		if (hit.collider.gameObject.name == "Marine_ParaM2_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_ParaM2_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}

		if (hit.collider.gameObject.name == "Marine_ParaM3_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_ParaM3_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			
			}
		}

		if (hit.collider.gameObject.name == "Marine_ParaM4_1(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		if (hit.collider.gameObject.name == "Marine_ParaM4_2(Clone)") {
			CharacterController controller = hit.collider.GetComponent<CharacterController> ();
			controller.height = 0;
			controller.radius = 0.001f;
			hit.collider.gameObject.AddComponent<Rigidbody>();
			if (isDestroyed == false) {
				isDestroyed = true;
				deathSound ();
				hit.collider.gameObject.GetComponent<Marine_Parashute> ().enabled = false;
				hit.collider.gameObject.AddComponent<Rigidbody> ();
				hit.collider.gameObject.GetComponent<Rigidbody> ().useGravity = true;
				hit.collider.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
				animator.SetBool ("run", false);
				animator.SetBool ("firestand", false);
				animator.SetBool ("idle", false);
				animator.SetBool ("staying", false);
				animator.SetBool ("belt", false);
				animator.SetBool ("back", true);
				StartCoroutine ("Kill", hit.collider.gameObject);
			}
		}
		// This name has no (Clone) suffix, so it matches an object placed directly rather than
		// instantiated. From here on the branches have no controller shrink, no Rigidbody and no
		// isDestroyed guard. Each hit on these names replays the sound, resets the pose and starts
		// another Kill, and each Kill adds one to the score when it finishes.
		if (hit.collider.gameObject.name == "Marine_Troop_gun") {
			deathSound ();
			// Only the behavior script is disabled; no NavMeshAgent is touched in this branch.
			hit.collider.gameObject.GetComponent<Marine_Troop_gun> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		// Rifle troops use the back pose, unlike the gun troops above and below, which use belt.
		if (hit.collider.gameObject.name == "Marine_Troop_rifle") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_rifle> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", false);
			animator.SetBool ("back", true);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		// Walking gunner names disable Marine_Troop_gunWalk and use the belt pose; the M3 and M4
		// variants below do the same.
		if (hit.collider.gameObject.name == "Marine_gunWalk_M2(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		if (hit.collider.gameObject.name == "Marine_gunWalk_M3_1(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		if (hit.collider.gameObject.name == "Marine_gunWalk_M3_2(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		// Instantiated counterpart of the Marine_Troop_gun name above, handled the same way.
		if (hit.collider.gameObject.name == "Marine_Troop_gun(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gun> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		if (hit.collider.gameObject.name == "Marine_gunWalk_M3_3(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		if (hit.collider.gameObject.name == "Marine_gunWalk_M3_4(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		if (hit.collider.gameObject.name == "Marine_gunWalk_M4_1(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		if (hit.collider.gameObject.name == "Marine_gunWalk_M4_2(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		if (hit.collider.gameObject.name == "Marine_gunWalk_M4_3(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		// This name also disables Marine_Troop_gun, so the object must carry that component even
		// though its name differs.
		if (hit.collider.gameObject.name == "Marine_Troop_gun_look(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_gun> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		// Instantiated counterpart of the Marine_Troop_rifle branch, with the same steps and the
		// back pose.
		if (hit.collider.gameObject.name == "Marine_Troop_rifle(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_rifle> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", false);
			animator.SetBool ("back", true);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		// Matches the name spelled riflee exactly and disables the Marine_Troop_rifle component on
		// it.
		if (hit.collider.gameObject.name == "Marine_Troop_riflee(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_rifle> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", false);
			animator.SetBool ("back", true);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		// Climbing troops disable Marine_Troop_Climb and use the back pose.
		if (hit.collider.gameObject.name == "Marine_Troop_Climb(Clone)") {
			deathSound ();
			hit.collider.gameObject.GetComponent<Marine_Troop_Climb> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", false);
			animator.SetBool ("back", true);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}
		// A runner without the (Clone) suffix. It disables the NavMeshAgent and EnemyRunAndStop
		// like the instantiated runners, but skips the controller shrink, the Rigidbody and the
		// guard.
		if (hit.collider.gameObject.name == "Marine_Troop_Run") {
			deathSound ();
			hit.collider.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
			hit.collider.gameObject.GetComponent<EnemyRunAndStop> ().enabled = false;
			animator.SetBool ("run", false);
			animator.SetBool ("firestand", false);
			animator.SetBool ("idle", false);
			animator.SetBool ("staying", false);
			animator.SetBool ("belt", true);
			animator.SetBool ("back", false);
			StartCoroutine ("Kill", hit.collider.gameObject);
		}

		// Runs for every hit, whether a branch matched or not, with the world-space point the ray
		// struck.
		AddAudio(hit.point);
		// Passes the unchanged hit and bullet on only after this class's handling, so whatever the
		// base does happens after the death steps and after Kill has started.
		base.OnHit(hit, bullet);
	}

	/// <summary>
	/// Plays the clip only when the saved Music setting is 0. PlayerPrefs.GetInt returns 0 for a
	/// missing key, so the sound plays until something saves a nonzero value.
	/// </summary>
	void deathSound()
	{
		if (PlayerPrefs.GetInt ("Music") == 0) {
			// Needs an AudioSource on this same object; it is looked up with GetComponent on each
			// call.
			GetComponent<AudioSource> ().PlayOneShot (enemyDeathSound);
		}

	}

	/// <summary>
	/// Delays removal so the fall animation can play, then credits the kill.
	/// </summary>
	IEnumerator Kill(GameObject body)
	{
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the wait does not
		// advance; at normal scale the body stays for three seconds of game time.
		yield return new WaitForSeconds (3f);
		// score is a static field of FPSInputController, shared by every caller; it only increases
		// if the coroutine gets this far.
		FPSInputController.score += 1;
		// Destroy takes effect at the end of the current frame and removes the body together with
		// any Rigidbody added and scripts disabled above.
		Destroy (body);
	}
}
