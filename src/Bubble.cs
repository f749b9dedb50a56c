using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A bubble of the grid or the cannon; its type is its colour or power-up.
/// </summary>
public class Bubble : MonoBehaviour
{
	public enum Type
	{
		None,
		Color1,
		Color2,
		Color3,
		Color4,
		Color5,
		Color6,
		Color7,
		Color8,
		bomb,
		horizon,
		vertical,
		zapper
	}

	public Type type;

	/// <summary>
	/// The level file writes Color1 to Color8 as the digits 1 to 8; anything else is no bubble.
	/// </summary>
	public static Type CharToType(char c)
	{
		if (c >= '1' && c <= '8')
		{
			return (Type)(c - '0');
		}
		return Type.None;
	}

	/// <summary>
	/// Any one type of the list; None for an empty list.
	/// </summary>
	public static Type GetRandomColorFromList(List<Type> list)
	{
		if (list.Count == 0)
		{
			return Type.None;
		}
		return list[Random.Range(0, list.Count)];
	}
}
