/*
 * Moves the object back and forth along x, flipping direction 0.5 s after start and then every 3.6
 * s.
 */
using UnityEngine;

public class transform_ping_pong : MonoBehaviour
{
	private bool side;
	void Start()
	{
		InvokeRepeating ("switch_direction", 0.5f, 3.6f);
	}
	void Update()
	{
		if(side)
			right();
		else
			left();
	}


	void switch_direction()
	{
		side = (!side);
	}

	void right()
	{
		// Lerp from p toward p+550 with t = 0.3·deltaTime moves 165·deltaTime units, about 2.75
		// units per frame at 60 fps.
		transform.position = Vector3.Lerp(transform.position, transform.position + new Vector3(550,0,0), Time.deltaTime * 0.3f);
	}
	void left()
	{
		transform.position = Vector3.Lerp(transform.position, transform.position + new Vector3(-550,0,0), Time.deltaTime * 0.3f);
	}
}
