// Stand-in for 2D Toolkit's tk2dSprite: a sprite of a sprite collection, chosen by id and tinted; nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int spriteId;
	public Color color = new Color(1f, 1f, 1f, 1f);
}
