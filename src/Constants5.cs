/// <summary>
/// Holds a grid size of 6 as a compile-time constant.
/// </summary>
public class Constants5
{
	public const int GRID_SIZE = 6;
}
