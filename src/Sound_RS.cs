/*
 * Clicking toggles all audio through AudioListener.volume, keeping the static Sound flag and the
 * icon in step with it.
 */
using UnityEngine;

public class Sound_RS : MonoBehaviour {

	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	
	public static bool Sound;
	void Start () {
	
		// Any nonzero volume counts as on.
		Sound = AudioListener.volume != 0;
		guiTexture.texture = Sound ? Sound_On_Texture : Sound_Off_Texture;
	
	}

	void Update () {
	
	}

	void OnMouseDown ()
	{
		if (Sound)
		{
			Sound = false;
			guiTexture.texture = Sound_Off_Texture;
			AudioListener.volume = 0;
			print("Sound Off");
		}

		else
		{
			Sound = true;
			guiTexture.texture = Sound_On_Texture;
			// Turning sound back on always sets full volume, not the earlier level.
			AudioListener.volume = 1;
			print("Sound On");
		}

	}
}
