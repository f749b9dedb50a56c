/// <summary>
/// Board constants: 8 rows of 12 columns of bubbles of radius 31, so a row is sqrt(3)*31, about
/// 54 units, and the columns fill the play area from x = -283.
/// </summary>
public static class G
{
	public const int rows = 8;
	public const int cols = 12;
	public const float radius = 31f;
	/// <summary>
	/// Units a frame; below the 2*31*0.82 contact distance, so a ball never jumps over a bubble.
	/// </summary>
	public const float bubbleSpeed = 20f;
	/// <summary>
	/// Degrees above the horizontal that a shot keeps at least.
	/// </summary>
	public const float shootingMinAngle = 15f;
}
