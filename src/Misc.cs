using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hex grid geometry: rows sqrt(3)*radius apart from one radius below the top, odd rows shifted
/// right by one radius, columns 2*radius apart from the left edge.
/// </summary>
public static class Misc
{
	private static readonly float rowHeight = Mathf.Sqrt(3f) * G.radius;

	public static Vector3 IndexToPosition(LBRect rect, Index index, float z)
	{
		float x = rect.left + index.col * 2f * G.radius + (index.row % 2 == 1 ? G.radius : 0f);
		float y = rect.top - G.radius - index.row * rowHeight;
		return new Vector3(x, y, z);
	}

	/// <summary>
	/// The nearest cell to a position, of the two rows around it; the column is kept in the grid
	/// and the row at 0 or below.
	/// </summary>
	public static Index PositionToIndex(LBRect rect, Vector3 position)
	{
		float rowValue = (rect.top - G.radius - position.y) / rowHeight;
		int firstRow = Mathf.FloorToInt(rowValue) < 0 ? 0 : Mathf.FloorToInt(rowValue);
		Index best = new Index(firstRow, 0);
		float bestDistance = float.MaxValue;
		for (int row = firstRow; row <= firstRow + 1; row++)
		{
			float shift = row % 2 == 1 ? G.radius : 0f;
			int col = Mathf.RoundToInt((position.x - rect.left - shift) / (2f * G.radius));
			col = col < 0 ? 0 : (col >= G.cols ? G.cols - 1 : col);
			Vector3 center = IndexToPosition(rect, new Index(row, col), 0f);
			float distance = (center.x - position.x) * (center.x - position.x) + (center.y - position.y) * (center.y - position.y);
			if (distance < bestDistance)
			{
				bestDistance = distance;
				best = new Index(row, col);
			}
		}
		return best;
	}

	/// <summary>
	/// The six cells around a cell, some possibly outside the grid. The rows above and below touch
	/// columns col-1 and col on an even row, col and col+1 on an odd row.
	/// </summary>
	public static Index[] GetNeighbours(Index index)
	{
		int shift = index.row % 2 == 1 ? 1 : 0;
		return new Index[]
		{
			new Index(index.row, index.col - 1),
			new Index(index.row, index.col + 1),
			new Index(index.row - 1, index.col - 1 + shift),
			new Index(index.row - 1, index.col + shift),
			new Index(index.row + 1, index.col - 1 + shift),
			new Index(index.row + 1, index.col + shift)
		};
	}

	/// <summary>
	/// A top-row cell away from the corners.
	/// </summary>
	public static Index[] GetTopObj(Index index)
	{
		return Existing(index);
	}

	public static Index[] GetTopLeftObj(Index index)
	{
		return Existing(index);
	}

	public static Index[] GetTopRightObj(Index index)
	{
		return Existing(index);
	}

	/// <summary>
	/// A cell on the right edge below the top row.
	/// </summary>
	public static Index[] GetLeftUpObj(Index index)
	{
		return Existing(index);
	}

	/// <summary>
	/// A cell on the left edge below the top row.
	/// </summary>
	public static Index[] GetRightUpObj(Index index)
	{
		return Existing(index);
	}

	/// <summary>
	/// The neighbours that exist for the cell's place in the grid.
	/// </summary>
	private static Index[] Existing(Index index)
	{
		List<Index> result = new List<Index>();
		foreach (Index neighbour in GetNeighbours(index))
		{
			if (neighbour.row >= 0 && neighbour.row < G.rows && neighbour.col >= 0 && neighbour.col < G.cols)
			{
				result.Add(neighbour);
			}
		}
		return result.ToArray();
	}
}
