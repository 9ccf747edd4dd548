using UnityEngine;

public class AttackOnCar : MonoBehaviour {

	public GameObject spark;

	public void sparkFunction(){
		spark.SetActive (true);
	}

	/// <summary>
	/// Marks the attack on the car, so LevelFailfun shows attackoncarGO, and fails the level.
	/// </summary>
	public void fail(){
		Hit_Normal.attackoncar = true;
		UserInterface.instance.LevelFailfun ();
	}
}
