using UnityEngine;

/// <summary>
/// Plays the game's sounds on its own object, so deactivating the object mutes them.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public void Play(AudioClip clip)
	{
		AudioSource source = GetComponent<AudioSource>();
		if (source == null)
		{
			source = gameObject.AddComponent<AudioSource>();
		}
		source.PlayOneShot(clip);
	}
}
