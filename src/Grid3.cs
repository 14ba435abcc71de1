/*
 * Binds Grid to Tile3: a tile's cell is read from its index, and its allowed slide is written to
 * moveable.
 */
using UnityEngine;

/// <summary>
/// The 3x3 board, holding its Tile3s.
/// </summary>
public class Grid3 : Grid<Tile3>
{
    /// <summary>
    /// Must be set before Start, since a board already solved there calls OnGameOver at once.
    /// </summary>
    public GameUI_Limit gameUI;

    protected override int size
    {
        get { return Constants3.GRID_SIZE; }
    }

    protected override int CellOf(Tile3 tile)
    {
        return tile.index;
    }

    protected override void SetMoveable(Tile3 tile, Vector2 moveable)
    {
        tile.moveable = moveable;
    }

    protected override void OnSolved()
    {
        gameUI.OnGameOver();
    }
}
