/*
 * Binds Grid to TileChallenge with the same Constants5 size as Grid5. A solved board goes to a
 * GameUI_Challenge rather than a GameUI_Limit.
 */
using UnityEngine;

/// <summary>
/// The timed 6x6 challenge board, holding its TileChallenges.
/// </summary>
public class GridChallenge : Grid<TileChallenge>
{
    public GameUI_Challenge gameUI;

    protected override int size
    {
        get { return Constants5.GRID_SIZE; }
    }

    protected override int CellOf(TileChallenge tile)
    {
        return tile.index;
    }

    protected override void SetMoveable(TileChallenge tile, Vector2 moveable)
    {
        // A tile not beside the empty cell gets Vector2.zero.
        tile.moveable = moveable;
    }

    protected override void OnSolved()
    {
        gameUI.OnGameOver();
    }
}
