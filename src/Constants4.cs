/// <summary>
/// Holds a grid size of 4 as a compile-time constant.
/// </summary>
public class Constants4
{
	public const int GRID_SIZE = 4;
}
