// Stand-in for the sniper kit plug-in: only the members the game's scripts call.
using UnityEngine;

/// <summary>
/// A gun. Its statics are flags the game's scripts share; ZoomDelta steps its scope zoom.
/// </summary>
public class Gun : MonoBehaviour
{
	public static bool enemyDeathConform;
	public static bool isBullet1;
	public static bool Zooming;
	public static int totalkillenemy;

	/// <summary>The scope's fields of view, widest first: index 0 is no zoom.</summary>
	public float[] ZoomLevels = { 40f, 30f, 22f, 16f, 12f, 9f, 7f, 5f };
	/// <summary>The current entry of ZoomLevels.</summary>
	public int ZoomIndex;
	/// <summary>The camera whose field of view the zoom drives, if any.</summary>
	public Camera ZoomCamera;

	/// <summary>
	/// Moves the zoom by delta steps (positive zooms in), staying within ZoomLevels.
	/// </summary>
	public void ZoomDelta(int delta)
	{
		if (ZoomLevels == null || ZoomLevels.Length == 0)
			return;
		ZoomIndex = Mathf.Clamp(ZoomIndex + delta, 0, ZoomLevels.Length - 1);
		if (ZoomCamera)
			ZoomCamera.fieldOfView = ZoomLevels[ZoomIndex];
	}
}

/// <summary>
/// Holds the number of the gun chosen in the menus (0 to 5).
/// </summary>
public class GunHanddle : MonoBehaviour
{
	public static int gunnumber;
}

/// <summary>
/// A character's health.
/// </summary>
public class Status : MonoBehaviour
{
	public float health = 100f;

	/// <summary>
	/// Lowers health by damage, not below 0. The force and the last argument are accepted and
	/// have no effect here.
	/// </summary>
	public void ApplyDamage(float damage, Vector3 force, int part)
	{
		health = Mathf.Max(0f, health - damage);
	}
}
