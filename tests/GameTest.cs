global using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep their state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh start of the game would.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Main_Menu.missionNumber = Main_Menu.missionAlter = 1;
		FPSInputController.score = 0;
	}
}
