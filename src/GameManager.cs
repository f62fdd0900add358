/*
 * A single shared instance carrying the selected vehicle index.
 */
namespace Z;

public class GameManager
{
	public static GameManager Instance = new();
	public int SelectedVehicle;
}
