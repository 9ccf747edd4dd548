// Stand-in for the bullet action-camera plug-in: only the members the game's scripts call.
// Nothing here flies or ray-casts a bullet: the host delivers hits by calling OnHit and the preset
// handlers itself. The camera keeps its state, moves and aims its transform, and really changes
// Time.timeScale for its slow-motion calls.
using UnityEngine;

/// <summary>
/// A fired bullet: its damage and the force of its hit.
/// </summary>
public class AS_Bullet : MonoBehaviour
{
	public float Damage;
	public float HitForce;
}

/// <summary>
/// Something a bullet can hit. Subclasses react in OnHit.
/// </summary>
public class AS_BulletHiter : MonoBehaviour
{
	private GameObject rootObject;

	/// <summary>
	/// The object a hit counts against: this object itself unless another one was set.
	/// </summary>
	public GameObject RootObject
	{
		get { return rootObject ? rootObject : gameObject; }
		set { rootObject = value; }
	}

	/// <summary>
	/// Called when a bullet hits this object. The base does nothing.
	/// </summary>
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}
}

/// <summary>
/// Tells the action camera what to do at each stage of a bullet's flight.
/// </summary>
public class AS_ActionPreset : MonoBehaviour
{
	public AS_ActionCamera ActionCam;

	/// <summary>
	/// The bullet has just been fired. The base does nothing.
	/// </summary>
	public virtual void Shoot(GameObject bullet)
	{
	}

	/// <summary>
	/// The bullet's path has first been found to meet a target. The base does nothing.
	/// </summary>
	public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
	}

	/// <summary>
	/// The bullet is closing in on a target. The base does nothing.
	/// </summary>
	public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
	}

	/// <summary>
	/// The bullet has hit a target: the base marks the camera's HitTarget.
	/// </summary>
	public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if (ActionCam)
			ActionCam.HitTarget = true;
	}
}

/// <summary>
/// The camera that follows a bullet in slow motion.
/// </summary>
public class AS_ActionCamera : MonoBehaviour
{
	/// <summary>An action shot is running (see ActionBullet).</summary>
	public bool InAction;
	/// <summary>The running shot has hit its target.</summary>
	public bool HitTarget;
	/// <summary>When set, the camera stays one unit behind ObjectFollowing.</summary>
	public bool Follow;
	/// <summary>The camera turns to face this object every frame.</summary>
	public GameObject ObjectLookAt;
	public GameObject ObjectFollowing;

	// Real (unscaled) seconds left of the action shot and of the slow motion.
	private float actionLeft;
	private float slowLeft;
	private bool slowing;
	private float slowScale;

	/// <summary>
	/// Puts the camera at a position at once. The flag is accepted and has no effect here.
	/// </summary>
	public void SetPosition(Vector3 position, bool smooth)
	{
		transform.position = position;
	}

	/// <summary>
	/// Starts (or extends) an action shot that lasts the given real seconds; when it ends the
	/// camera lets go of its targets.
	/// </summary>
	public void ActionBullet(float duration)
	{
		InAction = true;
		actionLeft = duration;
	}

	/// <summary>
	/// Sets Time.timeScale to scale at once and puts it back to 1 after duration real seconds.
	/// </summary>
	public void SlowmotionNow(float scale, float duration)
	{
		Time.timeScale = scale;
		slowScale = scale;
		slowLeft = duration;
		slowing = true;
	}

	/// <summary>
	/// Same as SlowmotionNow: a later call replaces an earlier one's scale and time left.
	/// </summary>
	public void Slowmotion(float scale, float duration)
	{
		SlowmotionNow(scale, duration);
	}

	/// <summary>
	/// Drops the targets and ends the action shot. Time.timeScale is left as it is.
	/// </summary>
	public void ClearTarget()
	{
		ObjectLookAt = null;
		ObjectFollowing = null;
		Follow = false;
		InAction = false;
		HitTarget = false;
		actionLeft = 0f;
	}

	/// <summary>
	/// Sets Time.timeScale and cancels any pending slow-motion restore.
	/// </summary>
	public void TimeSet(float scale)
	{
		slowing = false;
		Time.timeScale = scale;
	}

	void Update()
	{
		float dt = Time.unscaledDeltaTime;
		if (slowing)
		{
			slowLeft -= dt;
			if (slowLeft <= 0f)
			{
				slowing = false;
				// Someone else (a pause, a level end) may have set the time scale meanwhile: theirs stays.
				if (Time.timeScale == slowScale)
					Time.timeScale = 1f;
			}
		}
		if (InAction)
		{
			actionLeft -= dt;
			if (actionLeft <= 0f)
				ClearTarget();
		}
	}

	void LateUpdate()
	{
		if (Follow && ObjectFollowing)
		{
			Transform followed = ObjectFollowing.transform;
			transform.position = followed.position - followed.forward;
		}
		if (ObjectLookAt)
			transform.LookAt(ObjectLookAt.transform);
	}
}
