/*
 * Shoots enemies in level L1 through Scenes.Hit and checks the death each enemy kind is expected
 * to get. The checks cover which components turn off, which animator flag fells it, which clips
 * play and when the kill is scored.
 */
using UnityEngine;
using Xunit;

public class HitBodyTests : GameTest
{
	static GameObject Enemy(string name)
	{
		// Loading an L scene builds all six enemies, and the frame runs their Start before the
		// test shoots.
		Scenes.Open("L1");
		Scenes.Frame();
		return GameObject.Find(name);
	}

	[Fact]
	public void ShotRunnerStopsFallsAndCountsOnceThreeSecondsLater()
	{
		GameObject runner = Enemy("Marine_Troo_RunM1_1(Clone)");
		Scenes.Hit(runner.name);
		// The second hit checks that the death clip still plays once while each hit plays the hit
		// clip; both hits land at point (0, 0, 0).
		Scenes.Hit(runner.name);
		Assert.False(runner.GetComponent<EnemyRunAndStop>().enabled);
		Assert.False(runner.GetComponent<NavMeshAgent>().enabled);
		Assert.True(runner.GetComponent<Animator>().GetBool("belt"));
		Assert.Equal(0.001f, runner.GetComponent<CharacterController>().radius);
		Assert.Single(Host.played, "enemyDeathSound");
		Assert.Equal(2, Host.played.Count(p => p == "hitSound at (0, 0, 0)"));
		// The hit lands at time 0.5. This wait's five frames bring the clock to 3.0, and the next
		// wait's single frame brings it to 3.5, the first frame three seconds after the hit.
		Scenes.Wait(2.5f);
		Assert.Equal(0, FPSInputController.score);
		Assert.NotNull(GameObject.Find(runner.name));
		Scenes.Wait(0.5f);
		Assert.Equal(1, FPSInputController.score);
		Assert.Null(GameObject.Find(runner.name));
	}

	[Fact]
	public void EachKindFallsItsOwnWay()
	{
		GameObject para = Enemy("Marine_ParaM1_1(Clone)");
		Scenes.Hit(para.name);
		Assert.False(para.GetComponent<Marine_Parashute>().enabled);
		Assert.True(para.GetComponent<Rigidbody>().useGravity);
		Assert.True(para.GetComponent<Rigidbody>().freezeRotation);
		Assert.True(para.GetComponent<Animator>().GetBool("back"));
		Assert.False(para.GetComponent<Animator>().GetBool("belt"));

		GameObject gunner = GameObject.Find("Marine_Troop_gun");
		Scenes.Hit(gunner.name);
		Assert.False(gunner.GetComponent<Marine_Troop_gun>().enabled);
		Assert.Equal(2, gunner.GetComponent<CharacterController>().height);
		// Scenes adds a Rigidbody to no enemy, so only the paratrooper is expected to gain one
		// when shot.
		Assert.Null(gunner.GetComponent<Rigidbody>());
	}

	[Fact]
	public void DeathClipPlaysOnlyWhenMusicIsOn()
	{
		PlayerPrefs.SetInt("Music", 1);
		GameObject climber = Enemy("Marine_Troop_Climb(Clone)");
		Scenes.Hit(climber.name);
		Assert.False(climber.GetComponent<Marine_Troop_Climb>().enabled);
		// With Music set to 1 the death clip is expected to stay silent. L1 builds no music
		// object, so the hit clip is the only entry.
		Assert.Equal(new[] { "hitSound at (0, 0, 0)" }, Host.played);
	}
}
