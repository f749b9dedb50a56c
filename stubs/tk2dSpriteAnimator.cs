// Stand-in for 2D Toolkit's tk2dSpriteAnimator: the scripts only switch it on and off; nothing is animated.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
}
