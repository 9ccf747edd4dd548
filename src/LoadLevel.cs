/*
 * Holds a single static boolean that any script can read or set.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {

	public static bool levelbool;
	

}
