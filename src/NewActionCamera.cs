/*
 * Overrides the AS_ActionPreset bullet callbacks to steer ActionCam. Shoot puts the camera behind
 * the bullet. The two detection callbacks follow the bullet in slow motion. TargetHited switches
 * the followed object to the target. Each override returns early when there is no camera and
 * otherwise calls the base method last.
 */
using UnityEngine;

public class NewActionCamera : AS_ActionPreset {

    public override void Shoot(GameObject bullet)
   {
		if(!ActionCam) return;
        ActionCam.InAction = false;
        ActionCam.ObjectLookAt = bullet;
        ActionCam.ObjectFollowing = bullet;
        // transform.forward is a unit vector, so the camera is placed exactly one unit behind the
        // bullet.
        ActionCam.SetPosition(bullet.transform.position - bullet.transform.forward, false);
        base.Shoot(bullet);
    
    }
    public override void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
		if(!ActionCam) return;
        // Only retargets when the camera is not already in action, so repeated first detections
        // leave an active shot alone.
        if (!ActionCam.InAction)
        {
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.ObjectFollowing = bullet.gameObject;
            ActionCam.Follow = true;
            ActionCam.ActionBullet(10f);
            ActionCam.SlowmotionNow(0.03f, 10f);
        }
        base.FirstDetected(bullet, target, point);
    }
    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
		if(!ActionCam) return;
        // Skipped once HitTarget is set, so a detection after a hit does not pull the camera back
        // to the bullet.
        if (!ActionCam.HitTarget)
        {
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.ObjectFollowing = bullet.gameObject;
            ActionCam.ActionBullet(10f);
            ActionCam.SlowmotionNow(0.015f, 50f);
            ActionCam.Follow = true;
        }
        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
		if(!ActionCam) return;
        // Following stops and ObjectFollowing becomes the target, while ObjectLookAt keeps
        // whatever the earlier callbacks set.
        ActionCam.Follow = false;
        ActionCam.ObjectFollowing = target.gameObject;
        ActionCam.ActionBullet(5f);
        ActionCam.Slowmotion(0.01f,5.2f);
        base.TargetHited(bullet, target, point);
    }
}
