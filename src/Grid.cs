using UnityEngine;

/// <summary>
/// The board that a stage's tiles belong to. Cells are row x size + column, row 0 at the top, and
/// tile k belongs in cell k. indexes[k] is the cell of tile k and its last entry the empty cell;
/// invertIndexes[cell] is the entry of indexes that holds that cell.
/// </summary>
public abstract class Grid<TTile> : MonoBehaviour where TTile : MonoBehaviour
{
    public TTile[] tiles;
    public int[] indexes;
    public int[] invertIndexes;

    protected abstract int size { get; }
    protected abstract int CellOf(TTile tile);
    protected abstract void SetMoveable(TTile tile, Vector2 moveable);
    protected abstract void OnSolved();

    void Start()
    {
        // Each tile's index is the cell the scene put it in; the one cell no tile holds is empty.
        indexes = new int[size * size];
        bool[] taken = new bool[indexes.Length];
        for (int k = 0; k < tiles.Length; k++)
        {
            indexes[k] = CellOf(tiles[k]);
            taken[indexes[k]] = true;
        }
        indexes[indexes.Length - 1] = System.Array.IndexOf(taken, false);
        UpdateInvertIndexes();
        UpdateStatus();
    }

    public void UpdateInvertIndexes()
    {
        invertIndexes = new int[indexes.Length];
        for (int k = 0; k < indexes.Length; k++)
        {
            invertIndexes[indexes[k]] = k;
        }
    }

    /// <summary>
    /// Tells each tile which way it may slide (see Tile3's moveable), and ends the game once every
    /// tile stands in its own cell.
    /// </summary>
    public void UpdateStatus()
    {
        int empty = indexes[indexes.Length - 1];
        bool solved = true;
        for (int k = 0; k < tiles.Length; k++)
        {
            int cell = indexes[k];
            bool sameRow = cell / size == empty / size;
            Vector2 moveable = Vector2.zero;
            if (sameRow && cell == empty - 1)
            {
                moveable = Vector2.right;
            }
            else if (sameRow && cell == empty + 1)
            {
                moveable = Vector2.left;
            }
            else if (cell == empty + size)
            {
                moveable = Vector2.up;
            }
            else if (cell == empty - size)
            {
                moveable = Vector2.down;
            }
            SetMoveable(tiles[k], moveable);
            solved = solved && cell == k;
        }
        if (solved)
        {
            OnSolved();
        }
    }
}
