/*
 * Runs the final win screen. On load it scores the run from the level time and collected goods,
 * adds that to the stored total score and raises the stored count of unlocked levels. It then
 * finds each named GUITexture in the scene, sizes it for the current screen, slides it into place
 * with iTween and shows the matching star badge. Each frame a left click is hit-tested against the
 * button rects to go home, replay the level or open the rating page, while OnGUI draws the stored
 * total score.
 */
using UnityEngine;


public class gameWin : MonoBehaviour {
	
	private GUITexture background;
	private GUITexture rateUs;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture retry;
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture lcbox;

		int nextlevel;
		bool draw2Stars = false;
		bool draw3Stars = false;
		bool draw1Stars = false;
		float _totalSecs;
		int Score;
		/// <summary>
		/// Public static, so it keeps its value across scene loads until the next showRating
		/// overwrites it.
		/// </summary>
		public static int levelscore;
		public static bool levelcomplete = false;
		/// <summary>
		/// Set in Start to the finished level plus one, then compared with the stored unlock count,
		/// which this code only ever raises.
		/// </summary>
		public static int unlocklevel = 0;
		public static int maxunlocked = 0;
		int goodsscore;
		int timebonus;
	bool scoreDelay = false;
	public Font scoreFont;
	GUIStyle textStyle  = new GUIStyle();
    private GUITexture fb ;
	private GUITexture star1,star2,star3;
	private GUITexture notSignedIn;
	public Texture2D GsignedIn;
	bool rateUsclicked = false;
	bool mgamesclicked = false;
	
	private Vector3 _titlePos = new Vector3(0.4f,0.79f,1.0f);
	private Vector3 _lvlconboxpos = new Vector3(0.01f,0.079f,1.0f);
	
	private Vector3 _homepos = new Vector3(0.79f,0.3f,1.0f);
	/// <summary>
	/// GUITextures are layered by z, so z 10 draws retry above the other elements, which sit at 1.
	/// </summary>
	private Vector3 _retrypos = new Vector3(0.47f,0.31f,10.0f);
	private Vector3 _mgamespos = new Vector3(0.715f,0.16f,1.0f);
	private Vector3 _fbpos = new Vector3(0.36f,0.1f,1.0f);
	private Vector3 _lvlcomtxtpos = new Vector3(0.15f,0.2f,1.0f);
	private Vector3 _lvltxtpos = new Vector3(0.2f,0.55f,1.0f);
	
	private Vector3 _lboardpos = new Vector3(0.15f,0.15f,1.0f);
	private Vector3 _googlepos = new Vector3(0.05f,0.25f,1.0f);
	private Vector3 _achpos = new Vector3(0.05f,0.15f,1.0f);
	private Vector3 _ratepos = new Vector3(0.7f,0.05f,1.0f);
	private Vector3 _star1pos = new Vector3(0.2f,0.5f,1.0f);
	private Vector3 _star2pos = new Vector3(0.2f,0.5f,1.0f);
	private Vector3 _star3pos = new Vector3(0.2f,0.5f,1.0f);
	
	private Vector3 _initwinpos = new Vector3(0.15f,3.0f,1.0f);
	
	/// <summary>
	/// rateUs, lboard, google and achiev are first placed at these positions, with viewport y -1
	/// just below the screen, so their MoveTo tweens in Start slide them up into view.
	/// </summary>
	private Vector3 _initratepos = new Vector3(0.7f,-1.0f,1.0f);
	private Vector3 _inithomepos = new Vector3(0.23f,-1.0f,1.0f);
	private Vector3 _initmgpos = new Vector3(0.66f,-1.0f,1.0f);
	private Vector3 _initreplaypos = new Vector3(0.47f,-1.0f,1.0f);
	private Vector3 _initgpos = new Vector3(0.05f,-1.0f,2.0f);
	private Vector3 _initlboardpos = new Vector3(0.07f,-1.0f,1.0f);
	private Vector3 _initachpos = new Vector3(0.15f,-1.0f,1.0f);
	private Vector3 _inititlepos = new Vector3(-0.2f,0.55f,1.0f);
	
	private Vector3 _lvlcomplBoardpos =new Vector3(0.24f,0.25f,1.0f);
	
	
	void Start () 
	{
		levelcomplete = true;
		nextlevel = JControlledCar.currentlevel;
		unlocklevel = nextlevel;
		unlocklevel++;
		showRating();
		// showRating must run first, since it fills levelscore, timebonus and goodsscore. Example:
		// 45 s with 3 goods adds 200 + 200 + 300 = 700 to the stored score.
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore+timebonus+goodsscore);
		// Replaying an earlier level leaves a higher stored count alone. With 6 stored, finishing
		// level 2 gives unlocklevel 3 and the count stays 6.
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
		}

		background = GameObject.Find("BG").guiTexture;
		// Each pair of lines sizes one texture. buttoncalculations gets its current inset size
		// with 1280 and 480, and the new inset's width and height are Screen.width divided by
		// guiControl.ydashval and zval, read right after that call.
		guiControl.buttoncalculations(background.gameObject.guiTexture.pixelInset.width,background.gameObject.guiTexture.pixelInset.height,1280,480);
		background.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		rateUs = GameObject.Find("rateUs").guiTexture;
		rateUs.transform.position = _initratepos;
		guiControl.buttoncalculations(rateUs.gameObject.guiTexture.pixelInset.width,rateUs.gameObject.guiTexture.pixelInset.height,1280,480);
		rateUs.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		title = GameObject.Find("title").guiTexture;
		
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280,480);
		title.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		
		lcbox = GameObject.Find("lcbox").guiTexture;
		guiControl.buttoncalculations(lcbox.gameObject.guiTexture.pixelInset.width,lcbox.gameObject.guiTexture.pixelInset.height,1280,480);
		lcbox.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		
		home = GameObject.Find("home").guiTexture;
		guiControl.buttoncalculations(home.gameObject.guiTexture.pixelInset.width,home.gameObject.guiTexture.pixelInset.height,1280,480);
		home.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		mgames =GameObject.Find("mgames").guiTexture;
		guiControl.buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height,1280,480);
		mgames.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		retry = GameObject.Find("retry").guiTexture;
		guiControl.buttoncalculations(retry.gameObject.guiTexture.pixelInset.width,retry.gameObject.guiTexture.pixelInset.height,1280,480);
		retry.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		fb = GameObject.Find("fb").guiTexture;
		guiControl.buttoncalculations(fb.gameObject.guiTexture.pixelInset.width,fb.gameObject.guiTexture.pixelInset.height,1280,480);
		fb.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		// The lookup string must match the scene object's name exactly, so it stays as written.
		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.transform.position = _initlboardpos;
		// These three use fixed screen fractions instead of guiControl. Screen.width is an int, so
		// the divisions truncate: at 1280 wide lboard gets 106 by 91 pixels and google 256 by 64.
		lboard.pixelInset = new Rect(0,0,Screen.width / 12,Screen.width/14);
		
		google = GameObject.Find("google").guiTexture;
		google.transform.position = _initgpos;
		google.pixelInset = new Rect(0,0,Screen.width / 5,Screen.width/ 20);
		
		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.transform.position = _initachpos;
		achiev.pixelInset = new Rect(0,0,Screen.width / 12,Screen.width/14);
		
		star1 = GameObject.Find("1star").guiTexture;
		// The 2.5f makes the width a float division (1280 wide gives 512), while the height still
		// truncates, e.g. 720 high gives 144.
		star1.pixelInset = new Rect(0,0,Screen.width / 2.5f,Screen.height/5);
		star2 = GameObject.Find("2star").guiTexture;
		star2.pixelInset = new Rect(0,0,Screen.width / 2.5f,Screen.height/5);
		star3 = GameObject.Find("3star").guiTexture;
		star3.pixelInset = new Rect(0,0,Screen.width/2.5f, Screen.height/5);
		
		
		// All tweens start now, but their delays stagger them: the background fades first, the
		// board moves at 0.1 s, the title at 0.3 s, then every button together at 1 s.
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
		iTween.ScaleTo(title.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo(title.gameObject,iTween.Hash("x",_titlePos.x,"y",_titlePos.y,"z",_titlePos.z,"time",1,"delay",0.3));
		iTween.MoveTo(lcbox.gameObject,iTween.Hash("z",_lvlcomplBoardpos.z,"x",_lvlcomplBoardpos.x,"y",_lvlcomplBoardpos.y,"time",0.5,"delay",0.1,"easetype","easeOutQuint"));
		iTween.MoveTo(home.gameObject,iTween.Hash("x",_homepos.x,"y",_homepos.y,"z",_homepos.z,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(retry.gameObject,iTween.Hash("x",_retrypos.x,"y",_retrypos.y,"z",_retrypos.z,"time",0.75,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"z",_mgamespos.z,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(fb.gameObject,iTween.Hash("x",_fbpos.x,"y",_fbpos.y,"z",_fbpos.z,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lboard.gameObject,iTween.Hash("x",_lboardpos.x,"y",_lboardpos.y,"z",_lboardpos.z,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(google.gameObject,iTween.Hash("x",_googlepos.x,"y",_googlepos.y,"z",_googlepos.z,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		// Only this tween names a completion callback: when achiev arrives, iTween calls
		// callingadd on this object.
		iTween.MoveTo(achiev.gameObject,iTween.Hash("x",_achpos.x,"y",_achpos.y,"z",_achpos.z,"time",0.5,"delay",1,"easetype","easeOutQuint","onComplete","callingadd","onCompleteTarget",gameObject));
		iTween.MoveTo(rateUs.gameObject,iTween.Hash("x",_ratepos.x,"y",_ratepos.y,"z",_ratepos.z,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		// showRating sets at most one flag, so one star badge at most is tweened. Only y is given,
		// so x and z keep their scene values.
		if(draw1Stars)
		{
			iTween.MoveTo(star1.gameObject,iTween.Hash("y",_star1pos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		}else if(draw2Stars)
		{
			iTween.MoveTo(star2.gameObject,iTween.Hash("y",_star2pos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
			
		}else if(draw3Stars)
		{
			iTween.MoveTo(star3.gameObject,iTween.Hash("y",_star3pos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		}
		
	}
	void callingadd()
	{
		
		
		
	}
	
	private void checklogin()
	{
		
	}
	
	void OnDisable()
	{

	}
	
	void Update () 
	{
		checklogin();
		
		// GetMouseButtonDown is true only on the frame of the press, so a held button triggers one
		// hit test.
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		// changetime is a new local on every frame, so the test reduces to Time.time >= 2. From
		// then on every frame sets scoreDelay.
		float changetime = 2;
		
		changetime -=Time.time;
		if(changetime <=0)
		{
			scoreDelay = true;
			changetime = 2;
		}
		
		
	}
	
	/// <summary>
	/// Fills the three score parts and one star flag from the run time. Example: 125 s gives one
	/// star and 100 + 100, and 29.9 s gives three stars and 500 + 500.
	/// </summary>
	void showRating(){
		print ("On ShowRating Fun");
		// Math.Abs counts a negative time by its size, so -45 is scored as 45 s.
		_totalSecs = System.Math.Abs (JControlledCar.timeseconds);
		print ("time"+_totalSecs);
		// Each collected good is worth 100 points, e.g. 4 goods give 400.
		goodsscore=selectlevel.goodscount*100;
		if(_totalSecs >= 30 && _totalSecs <= 120)
		{
			draw2Stars = true;
			levelscore = 200; 
			timebonus=200;
			
		}
		else if(_totalSecs > 120)
		{
			draw1Stars = true;
			
			timebonus=100;
			levelscore=100;
		}
		else if(_totalSecs < 30)
		{
			print("GREAT.....SHOW 5 STARS");
			draw3Stars = true;
			levelscore=500;
			timebonus=500;

			
		}
	}
	
	
	
	void OnGUI()
	{
		// The style is set again on every GUI call. Font size scales with screen width, so 1280
		// wide gives 42.
		textStyle.fontSize =Screen.width / 30;
		textStyle.normal.textColor = Color.white;
		textStyle.fontStyle = FontStyle.Bold;
		textStyle.font = scoreFont;
		// Shows the stored total, which already includes this run, because Start adds it before
		// the first GUI call.
		GUI.Label(new Rect(Screen.width/2.7f,Screen.height/2.5f,200,100),"Score: "+PlayerPrefs.GetInt(gameEnum.Score).ToString(),textStyle);
	}
	
	private void authenticationSucceededEvent (string param)
	{
		Debug.Log("authenticationSucceededEvent: " + param);

		// Swaps the google button image to the signed-in texture before checklogin runs.
		google.guiTexture.texture = GsignedIn;
		checklogin();

	}
	
	private void MovementControl(Vector2 position)
	{
		// Input.mousePosition and GetScreenRect both use screen pixels from the bottom-left, so
		// they compare directly. The checks are separate ifs, so a click inside overlapping rects
		// triggers each match.
		if(home.GetScreenRect().Contains(position)){

			Application.LoadLevel("Menu_FTP");
			
			
		}
		
		
		
		if(retry.GetScreenRect().Contains(position)){
			
			
			// Levels are numbered from 1. On level 4 this resets goodscount from maxgoods[3] and
			// loads the Loading scene with levelName Level4.
			selectlevel.goodscount=selectlevel.maxgoods[JControlledCar.currentlevel-1];
			Loading.levelName = "Level"+JControlledCar.currentlevel;
			
			Application.LoadLevel("Loading");
			
			
		}
		
		
		
		
		if(mgames.GetScreenRect().Contains(position)){
			
		}
		
		if(rateUs.GetScreenRect().Contains(position)){
			// rateUsclicked makes the rating page open at most once per visit to this screen. It
			// is cleared only when the scene loads again.
			if(!rateUsclicked)
			{
				Application.OpenURL ("market://details?id=com.timuzsolutions.bombtransport3d");
				rateUsclicked=true;
				
			}
		}
		
		
		
		if(google.GetScreenRect().Contains(position)){
			
		}
		
		if(lboard.GetScreenRect().Contains(position)){
			
		}
		if(achiev.GetScreenRect().Contains(position)){
			
		}
		
		if(fb.GetScreenRect().Contains(position)){
			print ("share");
			
		}
		
		
	}
	
	
	
	
	
}
