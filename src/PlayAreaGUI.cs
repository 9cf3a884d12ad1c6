/*
 * Scales GUITextures to the current screen by treating each texture's pixel size as a share of a
 * 1280 by 800 reference page. Start always sizes the park texture, and sizes the parking popup
 * only on the levels listed for JControlledCar.currentlevel.
 */
using UnityEngine;

public class PlayAreaGUI : MonoBehaviour {

	float GUIPageWidth = 1280;
	float GUIPageHeight = 800;

	public GUITexture Texture_Park;
	public GUITexture Parking_PopUp;

	float GUITextureHeight;
	float GUITextureWidth;
	
	string TextureSourePath;

	void Start () {
	
		this.GuiTextureSizer			(Texture_Park					);
		if (JControlledCar.currentlevel == 5 || JControlledCar.currentlevel == 7 || JControlledCar.currentlevel == 8 || JControlledCar.currentlevel == 9 || JControlledCar.currentlevel == 10)
		{
		this.GuiTextureSizer			(Parking_PopUp					);
		print("Parking popup GUISizer");
			}
	
	}

	public void GuiTextureSizer(GUITexture TargetTexture)
	{
		// The float page size keeps the division fractional; a 640x400 texture on a 1920x1080
		// screen gets a 960x540 inset at the origin.
		TargetTexture.pixelInset = new Rect(0 , 0 , Screen.width * (TargetTexture.texture.width / GUIPageWidth), Screen.height * (TargetTexture.texture.height / GUIPageHeight));
	}

	void Update () {
	
	}
}
