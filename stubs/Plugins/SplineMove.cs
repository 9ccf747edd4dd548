// Stand-in for the waypoint mover plug-in: only the members the game's scripts call.
// It walks straight from waypoint to waypoint; there are no curves, loops or events.
using UnityEngine;

namespace SWS
{
	/// <summary>
	/// Walks its object through its waypoints, in order, at speed units per second of game time
	/// while it is enabled, and stops at the last one.
	/// </summary>
	public class splineMove : MonoBehaviour
	{
		public Transform[] waypoints;
		public float speed = 1f;
		/// <summary>The index of the waypoint being walked to.</summary>
		public int currentPoint;

		private float pauseLeft;
		private bool stopped;

		void Update()
		{
			if (stopped)
				return;
			if (pauseLeft > 0f)
			{
				pauseLeft -= Time.deltaTime;
				return;
			}
			if (waypoints == null || currentPoint >= waypoints.Length)
				return;
			Transform target = waypoints[currentPoint];
			if (!target)
			{
				currentPoint++;
				return;
			}
			transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
			if (Vector3.Distance(transform.position, target.position) < 0.0001f)
				currentPoint++;
		}

		/// <summary>
		/// Sets the walking speed.
		/// </summary>
		public void ChangeSpeed(float value)
		{
			speed = value;
		}

		/// <summary>
		/// Stands still for the given seconds of game time; 0 (or less) stops it for good.
		/// </summary>
		public void Pause(float seconds)
		{
			if (seconds <= 0f)
				stopped = true;
			else
				pauseLeft = seconds;
		}
	}
}
