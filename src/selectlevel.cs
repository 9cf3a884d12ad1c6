using UnityEngine;

/// <summary>
/// Level select. The arrays hold the ten levels' data, indexed from 0; the other fields are the
/// level being played, set when a level is chosen and read by the truck and the result screens.
/// </summary>
public class selectlevel : MonoBehaviour {

	// Goods loaded on the truck at the start of each level.
	public static int[] maxgoods = { 5, 5, 6, 6, 7, 7, 8, 8, 9, 10 };
	// Goods the truck must still carry at the destination.
	public static int[] mingoods = { 2, 2, 3, 3, 4, 4, 5, 5, 6, 7 };
	// Time limit of each level in seconds.
	public static float[] kkmaxtimearr = { 120, 120, 150, 150, 180, 180, 210, 210, 240, 240 };

	public static int goodscount;
	public static int kkcurrentlevel;
	public static float kkmaxtime;
	public static string kklevelname;
}
