/*
 * Checks the grid's rules directly: how cells map to positions in a fixed board rectangle, the
 * neighbour and edge sets that Misc returns, how BubbleGrid reads cells outside the grid or
 * destroyed, the special-ball counts of each level asked for, and what an empty save reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	static readonly LBRect rect = new LBRect(-283f, -300f, 704f, 477.8f);

	[Fact]
	public void CellsAndPositionsRoundTripWithOddRowsShifted()
	{
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				Vector3 p = Misc.IndexToPosition(rect, new Index(row, col), -1f);
				// Each cell's position, moved 12 right and 12 down, still maps back to that cell.
				Assert.Equal(new Index(row, col), Misc.PositionToIndex(rect, p + new Vector3(12f, -12f, 0f)));
			}
		}
		// An odd row starts one radius to the right of an even row.
		Assert.Equal(Misc.IndexToPosition(rect, new Index(0, 0), 0f).x + G.radius, Misc.IndexToPosition(rect, new Index(1, 0), 0f).x);
		Assert.Equal(rect.top - G.radius, Misc.IndexToPosition(rect, new Index(0, 3), 0f).y);
		// A point above and right of the board maps to the top row's last column.
		Assert.Equal(new Index(0, G.cols - 1), Misc.PositionToIndex(rect, new Vector3(500f, 500f, 0f)));
	}

	[Fact]
	public void NeighboursAndEdgeSets()
	{
		// In an even row, the neighbours are the cells left and right, then two above and two
		// below in columns col - 1 and col.
		Assert.Equal(new[] { new Index(2, 2), new Index(2, 4), new Index(1, 2), new Index(1, 3), new Index(3, 2), new Index(3, 3) }, Misc.GetNeighbours(new Index(2, 3)));
		// Odd row 1 reaches up to column 4, which is col + 1, because of its right shift.
		Assert.Contains(new Index(0, 4), Misc.GetNeighbours(new Index(1, 3)));
		Assert.Equal(new[] { new Index(0, 1), new Index(1, 0) }, Misc.GetTopLeftObj(new Index(0, 0)));
		Assert.Equal(new[] { new Index(0, 10), new Index(1, 10), new Index(1, 11) }, Misc.GetTopRightObj(new Index(0, 11)));
		Assert.Equal(4, Misc.GetTopObj(new Index(0, 5)).Length);
		Assert.Equal(new[] { new Index(3, 10), new Index(2, 11), new Index(4, 11) }, Misc.GetLeftUpObj(new Index(3, 11)));
		Assert.Equal(new[] { new Index(2, 1), new Index(1, 0), new Index(3, 0) }, Misc.GetRightUpObj(new Index(2, 0)));
	}

	[Fact]
	public void TheGridReadsOutsideAndDestroyedCellsAsEmpty()
	{
		Game.Start(1, 6);
		BubbleGrid grid = new GameObject("grid").AddComponent<BubbleGrid>();
		// An empty grid reports -1 as its highest row.
		Assert.Equal(-1, grid.MaxRow);
		Bubble[] bubbles = Enumerable.Range(0, 3).Select(i => new GameObject("b").AddComponent<Bubble>()).ToArray();
		grid.Set(2, 4, bubbles[0]);
		grid.Set(2, 7, bubbles[1]);
		grid.Set(5, 4, bubbles[2]);
		Assert.Null(grid.Get(-1, 4));
		Assert.Null(grid.Get(2, G.cols));
		Assert.Equal(5, grid.MaxRow);
		Assert.Equal(new[] { bubbles[1] }, grid.GetRowElements(new Index(2, 4)));
		Assert.Equal(new[] { bubbles[2] }, grid.GetColomElements(new Index(2, 4)));
		// After the destroy and one frame, the cell reads null, the highest row drops from 5 to 2
		// and the count is 2.
		Object.Destroy(bubbles[2].gameObject);
		Engine.Frame();
		Assert.Null(grid.Get(5, 4));
		Assert.Equal(2, grid.MaxRow);
		Assert.Equal(2, grid.Count);
	}

	[Fact]
	public void EveryLevelLoadNextLevelAsksForHoldsItsGoal()
	{
		Game.Start(1, 6);
		Levels levels = Singleton<Levels>.Instance;
		levels.Load();
		// Each entry gives the count of '6' cells, then the count of '7' cells, then the level
		// indexes that must hold both counts.
		int[][] goals = { new[] { 3, 0, 1 }, new[] { 4, 0, 3, 4 }, new[] { 2, 2, 6, 7 }, new[] { 3, 3, 9, 10 }, new[] { 4, 4, 12, 13 },
			new[] { 3, 0, 15, 16 }, new[] { 4, 0, 18, 19 }, new[] { 2, 2, 21, 22 }, new[] { 3, 3, 24, 25 }, new[] { 4, 4, 27 },
			new[] { 3, 0, 30, 31 }, new[] { 4, 0, 33, 34 }, new[] { 2, 2, 36, 37 }, new[] { 3, 3, 39, 40 }, new[] { 4, 4, 42 },
			new[] { 3, 0, 45, 46 }, new[] { 4, 0, 48, 49 }, new[] { 2, 2, 51, 52, 53 }, new[] { 3, 3, 55 }, new[] { 4, 4, 58, 59 } };
		foreach (int[] goal in goals)
		{
			foreach (int index in goal.Skip(2))
			{
				char[] cells = levels.GetLevel(index).data.Cast<char>().ToArray();
				Assert.Equal(goal[0], cells.Count(c => c == '6'));
				Assert.Equal(goal[1], cells.Count(c => c == '7'));
			}
		}
		// No level is loaded at index 2.
		Assert.Null(levels.GetLevel(2));
	}

	[Fact]
	public void AnEmptySaveReadsNothingButTheFirstLevel()
	{
		Game.Start(1, 6);
		Assert.Equal(0, LockUnlockManager.Get_coin_value());
		Assert.Equal(0, LockUnlockManager.Get_total_achivement());
		// An empty save reads 0 coins, 0 achievements and 4 as the unlocked level.
		Assert.Equal(4, LockUnlockManager.Get_UnlockedLevel());
	}
}
