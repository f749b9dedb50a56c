using UnityEngine;

/// <summary>
/// Moves this object along a cubic Bezier curve from start to end, shaped by handle1 and handle2,
/// turning it to face its direction of travel.
/// </summary>
public class Beijer_path : MonoBehaviour {

	public float c;
	public Vector3 q0, q1;
	public Transform start, end, handle1, handle2;
	float deltaX, deltaY;
	public Quaternion rotation = Quaternion.identity;
	public float startTime;
	public BubbleManager bubble_obj;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		c = 0;
		q0 = CalculateBezierPoint (c, start.position, handle1.position, handle2.position, end.position);
		bubble_obj = GameObject.Find ("Controller").GetComponent<BubbleManager>();
	}

	void Update () {
		if (c <= 100) {

			// c steps by 0.0014 per frame, so the curve's end at c = 1 is reached after about 714
			// frames; the loop runs on past 1 until c exceeds 100, extrapolating the curve beyond
			// end.
			c +=0.00140f;
			q1 = CalculateBezierPoint (c, start.position, handle1.position, handle2.position, end.position);
			Debug.DrawLine (q0, q1, Color.red,100.0f);

			deltaX = (q1.x - q0.x);
			deltaY = (q1.y - q0.y);

			float angle = Mathf.Atan2 (deltaY, deltaX) * Mathf.Rad2Deg;
			// Atan2 gives the heading measured from +x; taking 90 degrees off lines the sprite's up
			// axis with the direction of travel, e.g. moving straight right (0 degrees) gives a
			// rotation of -90.
			angle = angle - 90;
			transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);


			// With deltaTime near 0.016 the blend factor is about 0.00016, so the object sits
			// almost exactly on q0, one step behind the newly sampled point.
			transform.position = Vector3.Lerp (q0, q1,Time.deltaTime*0.01f);
			// Keeping the previous sample lets the next frame compute the heading from two
			// consecutive points.
			q0 = q1;
		}
	}
		
	/// <summary>
	/// Standard cubic Bezier: (1-t)^3 p0 + 3(1-t)^2 t p1 + 3(1-t) t^2 p2 + t^3 p3; t = 0 gives p0
	/// and t = 1 gives p3.
	/// </summary>
	Vector3 CalculateBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
	{
		float u = 1 - t;
		float tt = t * t;
		float uu = u * u;
		float uuu = uu * u;
		float ttt = tt * t;

		Vector3 p = uuu * p0; //first term
		p += 3 * uu * t * p1; //second term
		p += 3 * u * tt * p2; //third term
		p += ttt * p3; //fourth term

		return p;
	}

	void OnCollisionEnter(Collision col)
	{
	
		Debug.Log ("hi capsule");
		if(col.gameObject.name == "Shooter") 
		{	
			Debug.Log ("collision detected");
			Destroy(gameObject);
		} 

		if (col.gameObject.tag == "shotter") {
			Destroy(gameObject);
		}
	}
}
