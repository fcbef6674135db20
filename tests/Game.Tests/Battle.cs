using UnityEngine;

/// <summary>Layouts at sea: the player's ship from the host's prefab over the sea, and its enemies.</summary>
public abstract class Battle : Play
{
	protected GameObject ship;

	/// <summary>
	/// The sea, the camera, the edge and ship 1 at tier 1 from the host's prefab, with its health bar
	/// as one_time_ach loads it.
	/// </summary>
	protected void Layout(float shipX = 0)
	{
		PlayerPrefs.SetInt("selected_ship", 1);
		PlayerPrefs.SetInt("ship1_u_key", 1);
		PlayerPrefs.SetFloat("ship1_health", 1f);
		PlayerPrefs.SetInt("tutorial", 1);
		Make("game_controller", typeof(game_controller));
		World.Scenery();
		ship = (GameObject)Object.Instantiate(Resources.Load("Player/Player1"), new Vector3(shipX, 0, 0), Quaternion.identity);
		ship.GetComponent<HealthScript>().load_healthbar();
		Frames(1);
	}

	protected static GameObject Enemy(string name, string tag, Vector3 at)
	{
		GameObject enemy = new GameObject(name);
		enemy.tag = tag;
		enemy.transform.position = at;
		enemy.AddComponent<BoxCollider>();
		enemy.AddComponent<MeshRenderer>();
		enemy.AddComponent<WaypointMover>();
		World.Attach(enemy, typeof(HealthScript));
		return enemy;
	}

	/// <summary>A round or missile already at its mark, as the ship's aim leaves it there.</summary>
	protected static void Shoot(string prefab, Vector3 at)
	{
		ship_script.mis_init = at;
		((GameObject)Object.Instantiate(Resources.Load(prefab))).transform.position = at;
	}

	protected static void Press(float x, float y)
	{
		Input.mouse = new Vector3(x, y, 0);
		Input.down = true;
		Engine.Step();
	}

	protected static void Release()
	{
		Input.up = true;
		Engine.Step();
	}

	protected static float Bar(string name)
	{
		return Named(name).GetComponent<UISlider>().value;
	}

	protected static HealthScript Health(GameObject g)
	{
		return g.GetComponent<HealthScript>();
	}

	/// <summary>A scene whose missions carry no escort: the escorts' hit points are known to be missing.</summary>
	protected static void NoEscorts()
	{
		foreach (string name in new[] { "ship_save1_cube", "ship_save2_cube", "ship_save3_cube" }) Object.DestroyImmediate(new GameObject(name));
	}

	/// <summary>An escort ship with HealthScript and its hit point, as a mission prefab holds it.</summary>
	protected static GameObject Escort(Vector3 at)
	{
		GameObject escort = new GameObject("ship_save1");
		escort.transform.position = at;
		World.Attach(escort, typeof(HealthScript));
		GameObject point = new GameObject("ship_save1_cube", false, escort.transform);
		point.tag = "ship_save1_hitpoint";
		point.AddComponent<BoxCollider>();
		return escort;
	}
}
