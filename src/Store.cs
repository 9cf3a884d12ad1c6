/*
 * Holds the store screen's GUITexture references, layout positions and click flags. Its Start,
 * Update, OnDisable, MovementControl and checkLocks methods have empty bodies, so as shown it
 * moves nothing and reacts to no input.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	
	private GUITexture background;
	private GUITexture home;
	private GUITexture moregames;
	private GUITexture storetitle;
	private GUITexture next;
	private GUITexture noads;
	private GUITexture trucks;
	private GUITexture levels;
	private GUITexture lockTex1;
	private GUITexture lockTex2;
	private GUITexture lockTex3;
	private int nextlevel;
	bool onTimeclick;
	bool mgamesclicked = false;
	
	private Vector3 _titlePos=new Vector3(0.375f, 0.78f, 1.0f);
	private Vector3 _homepos=new Vector3(0.025f, 0.12f, 1.0f);
	private Vector3 _MGpos=new Vector3(0.72f, 0.14f, 1.0f);
	private Vector3 _nextpos=new Vector3(0.44f, 0.075f, 1.0f);
	private Vector3 _noadspos=new Vector3(0.3f, 0.45f, 1.2f);
	private Vector3 _truckspos=new Vector3(0.025f, 0.22f, 1.0f);
	private Vector3 _levelspos=new Vector3(0.56f, 0.22f, 1.0f);
	/// <summary>
	/// GUITextures are layered by z, so with these values a lock draws above noads at 1.2 and above
	/// the other elements at 1.0.
	/// </summary>
	private Vector3 _lock1pos=new Vector3(0.4f, 0.4f, 1.3f);
	private Vector3 _lock2pos=new Vector3(0.27f, 0.18f, 1.3f);
	private Vector3 _lock3pos=new Vector3(0.505f, 0.18f, 1.3f);
	

	void Start () 
	{

		
		
	}

		
	void Update () 
	{
		
		
		
	}

	void OnDisable()
	{
		
	}

	private void MovementControl(Vector2 position)
	{
		
		
	}



	void checkLocks()
	{
		
		
	}
	
}
