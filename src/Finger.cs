/// <summary>
/// A touch point on the screen.
/// </summary>
public class Finger
{
	public float x;
	public float y;
}
