/*
 * Nine named touch regions with implicit values, from Top as 0 to BottomRight as 8.
 */
using UnityEngine;

public enum TouchPosition {
	Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight
}
