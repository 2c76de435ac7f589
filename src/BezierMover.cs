using UnityEngine;

public class BezierMover : MonoBehaviour {

	public float speed;

	// The curve's control points, from start to end.
	public Vector3[] points;

	float travelled;

	// Advances speed units a second along the curve and stops at its end.
	void Update () {
		travelled += speed * Time.deltaTime;
		Vector3 previous = points [0];
		float length = 0;
		for (int i = 1; i <= 100; i++) {
			Vector3 next = PointAt (i / 100f);
			float piece = Vector3.Distance (previous, next);
			if (piece > 0 && length + piece >= travelled) {
				transform.position = Vector3.Lerp (previous, next, (travelled - length) / piece);
				return;
			}
			length += piece;
			previous = next;
		}
		travelled = length;
		transform.position = previous;
	}

	Vector3 PointAt (float t) {
		Vector3[] p = (Vector3[]) points.Clone ();
		for (int n = p.Length - 1; n > 0; n--) {
			for (int i = 0; i < n; i++) {
				p [i] = Vector3.Lerp (p [i], p [i + 1], t);
			}
		}
		return p [0];
	}
}
