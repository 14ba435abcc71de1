/*
 * Binds Grid to Tile4, reading each tile's cell from index and writing its slide direction to
 * moveable.
 */
using UnityEngine;

/// <summary>
/// The 4x4 board, holding its Tile4s.
/// </summary>
public class Grid4 : Grid<Tile4>
{
    public GameUI_Limit gameUI;

    protected override int size
    {
        get { return Constants4.GRID_SIZE; }
    }

    protected override int CellOf(Tile4 tile)
    {
        return tile.index;
    }

    protected override void SetMoveable(Tile4 tile, Vector2 moveable)
    {
        tile.moveable = moveable;
    }

    protected override void OnSolved()
    {
        // Grid calls this from UpdateStatus, so every solving move ends the game here.
        gameUI.OnGameOver();
    }
}
