/*
 * Binds Grid to Tile5 with the Constants5 size, reading cells from index and setting moveable.
 */
using UnityEngine;

/// <summary>
/// The 6x6 board, holding its Tile5s.
/// </summary>
public class Grid5 : Grid<Tile5>
{
    /// <summary>
    /// Needed from Start on: a board solved there already calls OnGameOver.
    /// </summary>
    public GameUI_Limit gameUI;

    protected override int size
    {
        get { return Constants5.GRID_SIZE; }
    }

    protected override int CellOf(Tile5 tile)
    {
        return tile.index;
    }

    protected override void SetMoveable(Tile5 tile, Vector2 moveable)
    {
        tile.moveable = moveable;
    }

    protected override void OnSolved()
    {
        gameUI.OnGameOver();
    }
}
