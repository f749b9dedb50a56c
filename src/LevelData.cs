/// <summary>
/// One layout: a character a cell, '-' for an empty cell.
/// </summary>
public class LevelData
{
	public char[,] data = new char[G.rows, G.cols];
}
