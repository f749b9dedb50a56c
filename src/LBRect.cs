/// <summary>
/// A rectangle given by its left-bottom corner and size; the top moves with the ceiling.
/// </summary>
public class LBRect
{
	public float left;
	public float bottom;
	public float right;
	public float top;

	public LBRect(float left, float bottom, float width, float height)
	{
		this.left = left;
		this.bottom = bottom;
		right = left + width;
		top = bottom + height;
	}
}
