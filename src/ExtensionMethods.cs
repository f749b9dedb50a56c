/*
 * Moves a transform by an offset added to its world position.
 */
using UnityEngine;

public static class ExtensionMethods
{
	public static void MoveBy(this Transform transform, float x, float y, float z)
	{
		transform.position = transform.position + new Vector3(x, y, z);
	}
}
