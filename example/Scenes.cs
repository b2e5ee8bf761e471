using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The scenes' part, which Unity's editor holds and this code does not: builds the objects each
/// scene holds, with the Inspector's values (styles named as their fields, blank placeholder
/// textures, materials and clips), runs frames, loads the level a script asks for, clicks and shoots.
/// </summary>
public static class Scenes
{
	// The mission-selection screen; the main menu's own screen is not in this code.
	public const string Selection = "missionselection";
	public const float FrameTime = 0.5f;
	static string built;

	public static void Open(string level)
	{
		Application.LoadLevel(level);
		Build();
	}

	public static void Frame()
	{
		Host.Frame(FrameTime);
		if (Application.loadedLevelName != built) Build();
	}

	public static void Wait(float seconds)
	{
		for (float time = 0; time < seconds; time += FrameTime) Frame();
	}

	// Clicks the centre of the button drawn with that style, then runs one more frame so the
	// screen shows what the click changed.
	public static bool Click(string style)
	{
		Host.Drawn button = Host.drawn.FirstOrDefault(d => d.kind == "Button" && d.style == style);
		if (button == null) return false;
		Host.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		Frame();
		Frame();
		return true;
	}

	// A bullet hits the enemy's controller.
	public static bool Hit(string name)
	{
		GameObject enemy = GameObject.Find(name);
		if (enemy == null) return false;
		enemy.GetComponent<Hit_Body>().OnHit(new RaycastHit { collider = enemy.GetComponent<CharacterController>(), point = Vector3.zero }, new AS_Bullet());
		return true;
	}

	static void Build()
	{
		built = Application.loadedLevelName;
		if (built == Selection)
		{
			// The music object carried over from the main menu; the screen's Awake removes it.
			SoundObject();
			GameObject screen = new GameObject("MissionSelection");
			screen.AddComponent<AudioSource>();
			Fill(screen.AddComponent<MissionSelection>());
			MissionController controller = new GameObject("MissionController").AddComponent<MissionController>();
			controller.missions = Enumerable.Range(1, Main_Menu.TOTALMISSIONS).Select(n => new GameObject("Mission" + n)).ToArray();
			controller.skyboxs = Enumerable.Range(1, Main_Menu.TOTALMISSIONS).Select(n => new Material { name = "skybox" + n }).ToArray();
			new GameObject("Camera").AddComponent<cameraMovement>();
			new GameObject("MobileButtons").AddComponent<mobilebuttons>();
		}
		else if (built == "mainmenu")
		{
			SoundObject();
		}
		else if (built.StartsWith("L"))
		{
			Fill(new GameObject("SkyBox").AddComponent<SkyBoxChange>());
			Enemy("Marine_Troo_RunM1_1(Clone)", typeof(EnemyRunAndStop), typeof(NavMeshAgent));
			Enemy("Marine_ParaM1_1(Clone)", typeof(Marine_Parashute));
			Enemy("Marine_Troop_gun", typeof(Marine_Troop_gun));
			Enemy("Marine_gunWalk_M2(Clone)", typeof(Marine_Troop_gunWalk));
			Enemy("Marine_Troop_rifle(Clone)", typeof(Marine_Troop_rifle));
			Enemy("Marine_Troop_Climb(Clone)", typeof(Marine_Troop_Climb));
		}
	}

	static void SoundObject()
	{
		GameObject music = new GameObject("Sound") { tag = "Sound" };
		Fill(music.AddComponent<Sound>());
	}

	// An enemy with its movement, the parts Hit_Body uses, and Hit_Body itself.
	static void Enemy(string name, params Type[] movement)
	{
		GameObject enemy = new GameObject(name);
		foreach (Type part in new[] { typeof(Animator), typeof(AudioSource), typeof(CharacterController), typeof(Hit_Body) }.Concat(movement))
			enemy.AddComponent(part);
		Fill(enemy.GetComponent<Hit_Body>());
	}

	static void Fill(Component component)
	{
		foreach (FieldInfo field in component.GetType().GetFields())
		{
			if (field.FieldType == typeof(GUIStyle))
			{
				field.SetValue(component, new GUIStyle { name = field.Name });
			}
			else if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Texture) || field.FieldType == typeof(Material))
			{
				Object asset = (Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(component, asset);
			}
		}
	}
}
