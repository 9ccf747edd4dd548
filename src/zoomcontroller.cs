/*
 * Drives a rifle scope zoom from swipes in a screen corner and draws a rotating dial texture.
 * Start picks the Gun to control by GunHanddle.gunnumber and disables it. Update turns each moved
 * touch inside AreaTouch into a 3-degree step of rotAngle plus a ZoomDelta call. OnGUI draws xx
 * rotated by rotAngle while Gun.Zooming is set and no pause, fail or complete screen is showing.
 */
using UnityEngine;

public class zoomcontroller : MonoBehaviour {
	public Gun zoom;
	public Texture2D xx;
	public Texture2D x3;
	public Texture2D x4;
	public Texture2D x2;
	int rotAngle = 0;
	private Vector2 pivotPoint;

	public Rect AreaTouch;

	// Use this for initialization
	void Start () {
				// A gunnumber outside 0–5 leaves zoom as assigned in the Inspector.
				if (GunHanddle.gunnumber == 0) {
						zoom = GameObject.Find ("AssaultRifle08").GetComponent<Gun> ();
				}
				if (GunHanddle.gunnumber == 1) {
						zoom = GameObject.Find ("AssaultRifle01").GetComponent<Gun> ();
				}
				if (GunHanddle.gunnumber == 2) {
						zoom = GameObject.Find ("AssaultRifle06").GetComponent<Gun> ();
				}
				if (GunHanddle.gunnumber == 3) {
						zoom = GameObject.Find ("AssaultRifle09").GetComponent<Gun> ();
				}
				if (GunHanddle.gunnumber == 4) {
						zoom = GameObject.Find ("AssaultRifle10").GetComponent<Gun> ();
				}
				if (GunHanddle.gunnumber == 5) {
						zoom = GameObject.Find ("AssaultRifle04").GetComponent<Gun> ();
				}
		// The rect is in GUI coordinates with y counted from the top: on 1920×1080 it spans x
		// 1344–1728 and y 108–396, its height being three quarters of its width.
		AreaTouch = new Rect (Screen.width * 0.7f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.width * 0.2f * (3.0f / 4.0f));

		zoom.enabled = false;

	}

	void OnEnable()
	{
		// OnEnable runs before Start on first enable, when zoom may not be set yet.
		if (zoom)
		{
			zoom.enabled = false;
		}

	}
	// Update is called once per frame
	void Update () {
				for (int i = 0; i < Input.touchCount; ++i) {
						if (Input.touchCount > 0) {
								if (Input.GetTouch (i).phase == TouchPhase.Moved) {
										if (Input.GetTouch (i).position.x >= AreaTouch.xMin) {
												if (Input.GetTouch (i).position.x <= AreaTouch.xMax) {
														// Touch y counts from the bottom, so it is flipped
														// to compare with the top-based rect.
														if (Screen.height - Input.GetTouch (i).position.y >= AreaTouch.yMin) {
																if (Screen.height - Input.GetTouch (i).position.y <= AreaTouch.yMax) {
																		if (Input.GetTouch (i).deltaPosition.x > 0.0f) {
																				if (Input.GetTouch (i).deltaPosition.y < 0.0f) {
																						// Right-and-down swipes step rotAngle through 0, 3,
																						// …, 21; values 3–6 pick x2, 9–15 pick x3, and 18–21
																						// pick x4.
																						if (rotAngle < 21) {
																								rotAngle += 3;
																								if (rotAngle < 8) {
																										xx = x2;
																										zoom.ZoomDelta (1);
																								} else if (rotAngle >= 8 && rotAngle < 16) {
																										xx = x3;
																										zoom.ZoomDelta (1);
																								} else if (rotAngle >= 16) {
																										xx = x4;
																										zoom.ZoomDelta (1);
																								}
																						}
																				}
																		} else if (Input.GetTouch (i).deltaPosition.x < 0.0f) {
																				if (Input.GetTouch (i).deltaPosition.y > 0.0f) {
																						// Left-and-up swipes step back through 21, 18, …, 0;
																						// 18 picks x4, 9–15 pick x3, and 0–6 pick x2.
																						if (rotAngle > 2) {
																								rotAngle -= 3;
																								if (rotAngle > 16) {
																										xx = x4;
																										zoom.ZoomDelta (-1);
																								} else if (rotAngle >= 8 && rotAngle <= 16) {
																										xx = x3;
																										zoom.ZoomDelta (-1);
																								} else if (rotAngle < 8) {
																										xx = x2;
																										zoom.ZoomDelta (-1);
																								}
																						
																						}
																				}
																		}
																
																}
														}
												}
										}
								}
						
						}
				}
	}

	private void OnGUI()
	{
	if ( GameObject.Find ("Camera") == null && UserInterface.pauseBool == false && UserInterface.levelFailBool == false && UserInterface.levelCompBool==false &&  Gun.Zooming == true ) {
		pivotPoint = new Vector2 (Screen.width / 2, Screen.height / 2);
		// Rotates all later GUI drawing in this call by rotAngle degrees about the screen centre.
		GUIUtility.RotateAroundPivot (rotAngle, pivotPoint);
		GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.05f, Screen.width*0.4f , Screen.width*0.4f), xx);
				}
	}



}
