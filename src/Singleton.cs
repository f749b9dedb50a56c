using UnityEngine;

/// <summary>
/// The one T of the game, made on first use and kept, also while its object is inactive.
/// </summary>
public static class Singleton<T> where T : MonoBehaviour, new()
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return _instance;
		}
	}
}
