/*
 * Declares a component with no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
public class Mission3Fail : MonoBehaviour {

}
