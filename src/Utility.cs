using UnityEngine;

/// <summary>
/// Touch helpers: the first touch's world point and phase, and a tap on a collider.
/// </summary>
public class Utility {

	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	public static Vector2 getPositionVector2 () {
		Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
		return new Vector2 (wp.x, wp.y);
	}

	public static TouchPhase getTouched_Phase2D (int index) {
		return Input.GetTouch (index).phase;
	}

	/// <summary>
	/// True when touch 0 began this frame on this collider.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider) {
		return isTouched () && getTouched_Phase2D (0) == TouchPhase.Began && collider == Physics2D.OverlapPoint (getPositionVector2 ());
	}
}
