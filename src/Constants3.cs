/// <summary>
/// Holds a grid size of 3 as a compile-time constant.
/// </summary>
public class Constants3
{
	public const int GRID_SIZE = 3;
}
