/*
 * Turns this object toward target in LateUpdate, either snapping with LookAt or easing with Slerp.
 * Rigidbody rotation is frozen so physics does not fight it.
 */
using UnityEngine;

public class SmoothCameraFollow : MonoBehaviour {

			public Transform target;
			public float damping = 6f;
			public bool smooth = true;
			
			void Start() {
					if (GetComponent<Rigidbody>())
							GetComponent<Rigidbody>().freezeRotation = true;
			}
			
			void LateUpdate () {
					if (target) {
							if (smooth)
							{						
									// Look at and dampen the rotation
									Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
									// The Slerp factor is damping times deltaTime. With damping 6
									// at 60 fps that is 0.1, so each frame closes about a tenth of
									// the remaining angle.
									transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
							}
							else
							{						
									// Just lookat
									transform.LookAt(target);
							}
					}
			}
}
