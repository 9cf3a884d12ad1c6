/// <summary>
/// The truck chosen for the next level.
/// </summary>
public class selectedBikeData {
	public static string selectedbike = "truck1";
}
