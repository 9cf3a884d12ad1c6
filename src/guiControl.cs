/// <summary>
/// Sizing of GUITexture buttons laid out for a base width. After buttoncalculations,
/// Screen.width / ydashval and Screen.width / zval are the laid-out width and height at the base
/// width, and scale with Screen.width, so the button keeps its aspect ratio.
/// </summary>
public class guiControl {

	public static float ydashval;
	public static float zval;

	public static void buttoncalculations(float width, float height, float baseWidth, float baseHeight) {
		ydashval = baseWidth / width;
		zval = baseWidth / height;
	}
}
