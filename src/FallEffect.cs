using UnityEngine;

/// <summary>
/// Throws the bubble at initialAngle degrees with initialVelocity under gravity and destroys it
/// once it falls below lowerLimit.
/// </summary>
public class FallEffect : MonoBehaviour
{
	public float gravity;
	public float initialAngle;
	public float initialVelocity;
	public float lowerLimit;
	private float _vx;
	private float _vy;

	private void Start()
	{
		_vx = initialVelocity * Mathf.Cos(initialAngle * Mathf.Deg2Rad);
		_vy = initialVelocity * Mathf.Sin(initialAngle * Mathf.Deg2Rad);
	}

	private void Update()
	{
		_vy -= gravity * Time.deltaTime;
		ExtensionMethods.MoveBy(transform, _vx * Time.deltaTime, _vy * Time.deltaTime, 0f);
		if (transform.position.y < lowerLimit)
		{
			Destroy(gameObject);
		}
	}
}
