/*
 * Runs the level-complete screen. Start scores the run from its time and collected goods, adds it
 * to the stored total, raises the stored unlock count and, at some unlock counts, unlocks and
 * selects a truck. Timed Invokes then log the score, show an ad and start the background sound.
 * Clicks are hit-tested against button textures held by GUI_LevelCmpltd.myScript to go home,
 * replay, go to the next level or open share and store links, while OnGUI shows the level score
 * and time after a delay.
 */
using UnityEngine;
using System.Collections;


public class Levelcomplete : MonoBehaviour {

	int nextlevel;
	public GameObject Sound_Btn;
	public GameObject Sound_Bg;

	bool draw2Stars = false;
	bool draw3Stars = false;
	bool draw1Stars = false;
	float _totalSecs;
	int Score;
	int goodsscore;
	public static int levelscore;
	int timebonus;
	public string medalname;


	public static bool levelcomplete = false;
	public static int unlocklevel = 0;
	public static int maxunlocked = 0;

	bool scoreDelay = false;
	bool dispscore = false;


	public Font scoreFont;
	GUIStyle textStyle  = new GUIStyle();
	bool rateUsclicked = false;
	bool mgamesclicked = false;

	void Start () {
		
		levelcomplete = true;
		nextlevel = JControlledCar.currentlevel;
		unlocklevel = nextlevel;
		unlocklevel++;
		showRating();
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore+timebonus+goodsscore);
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
		}

		// Invoke takes the method name as a string, so renaming BgSoundOn, ScorePushing or
		// Ad_LvlCmplt_RunAction breaks these calls with no compile error. By delay, the score log
		// runs at 0.1 s, the ad at 1 s and the sound at 4 s.
		Invoke ("BgSoundOn",4);

		// unlocklevel is the finished level plus one. Finishing level 2 unlocks and selects
		// truck2, level 4 truck3, level 6 truck4 and level 8 truck5. This runs on every completion
		// of those levels, so each replay sets the selection again.
		if(unlocklevel == 3)
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
			selectedBikeData.selectedbike = "truck2";
			
		}
		if(unlocklevel == 5)
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
			selectedBikeData.selectedbike = "truck3";
		}
		if(unlocklevel == 7)
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
			selectedBikeData.selectedbike = "truck4";
		}
		if(unlocklevel == 9)
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
			selectedBikeData.selectedbike = "truck5";
		}
		Invoke ("ScorePushing",0.1f);
		Invoke ("Ad_LvlCmplt_RunAction",1);

	}
	void BgSoundOn()
	{
		
		Sound_Bg.audio.Play ();
	}
	void Ad_LvlCmplt_RunAction()
	{
		
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		DaldaLorAdsManager.Instance.HideGplus();
		
		// The platform check only changes the log line. The ad calls above run on every platform.
		if(Application.platform == RuntimePlatform.Android)
		{
			print("Ad_LvlCmplt_RunAction is Calling In Mobile");
		}
		else
		{
			print("Ad_LvlCmplt_RunAction is Calling But You Dont Have Device!!!");
		}

	}
	void ScorePushing()
	{
		print("Score Pushing : "+PlayerPrefs.GetInt(gameEnum.Score));
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		float changetime = 2;
		
		changetime -=Time.time;
		if(changetime <=0)
		{
			scoreDelay = true;
			changetime = 2;
		}


	}

	void showRating(){
		
		_totalSecs = System.Math.Abs (JControlledCar.timeseconds);
		print("min 1 obj there=="+selectlevel.goodscount+"=bonus X 100=");
		goodsscore=selectlevel.goodscount*100;

		// Under 30 s gives Gold and 500+500. From 30 to 120 s, both included, gives Silver and
		// 200+200. Over 120 s gives Bronze and 100+100.
		if(_totalSecs >= 30 && _totalSecs <= 120)
		{
			draw2Stars = true;
			levelscore = 200; 
			timebonus=200;
			medalname = "Silver";
			
		}
		else if(_totalSecs > 120)
		{
			draw1Stars = true;
			medalname = "Bronze";
			levelscore=100;
			timebonus=100;
		}
		else if(_totalSecs < 30)
		{
			print("GREAT.....SHOW 5 STARS");
			draw3Stars = true;
			medalname = "Gold";
			levelscore=500;
			timebonus=500;
			
		}
	}

	/// <summary>
	/// Sets dispscore 1.5 s after the coroutine starts. Until then OnGUI draws no labels.
	/// </summary>
	IEnumerator delayforscoredisplay()
	{
		yield return new WaitForSeconds(1.5f);
		dispscore=true;

	}
	
	void OnGUI()
	{

		textStyle.fontSize =Screen.width / 40;
		textStyle.fontStyle =FontStyle.Bold;
		textStyle.normal.textColor = Color.red; 
		textStyle.font = scoreFont;
		StartCoroutine("delayforscoredisplay");
		
		if(dispscore)
		{
			// The leading spaces push the text right inside the fixed 200 by 100 rect. Time is
			// printed unrounded, e.g. 45.5Sec.
			GUI.Label(new Rect(Screen.width/2.55f,Screen.height/1.65f,200,100),"                  "+levelscore.ToString(),textStyle);
			GUI.Label(new Rect(Screen.width/2.55f,Screen.height/1.8f,200,100),"                  "+_totalSecs.ToString()+"Sec",textStyle);

		}



		
	}
	
	
	
	
	private void authenticationSucceededEvent(string param)
	{
		Debug.Log("authenticationSucceededEvent: " + param);
	}


	private void MovementControl(Vector2 position)
	{



		// Sound_Btn is played before each scene load or link is opened.
		if(GUI_LevelCmpltd.myScript.Btn_Home.GetScreenRect().Contains(position)){


			Sound_Btn.audio.Play();
			Application.LoadLevel("Menu_FTP");


		}

		if(GUI_LevelCmpltd.myScript.Btn_Replay.GetScreenRect().Contains(position)){


			Sound_Btn.audio.Play();
			// Levels are 1-based, so both arrays are indexed with the level number minus one.
			selectlevel.goodscount=selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			Loading.levelName = "LEVEL"+JControlledCar.currentlevel;
			Application.LoadLevel("Loading");

		}
		if(GUI_LevelCmpltd.myScript.Btn_Next.GetScreenRect().Contains(position)){

			Sound_Btn.audio.Play();
		
			// nextlevel still holds the finished level, so the increment gives the next one.
			// Finishing level 4 loads LEVEL5 with maxgoods[4] and kkmaxtimearr[4], and stores 5
			// and its name in selectlevel. Level 10 and above go to the GameWin scene instead.
			if(JControlledCar.currentlevel<10)
			{
				nextlevel++;
				print (JControlledCar.currentlevel+"::===LEVELCOMPLETE"+nextlevel);
				selectlevel.goodscount=selectlevel.maxgoods[nextlevel-1];
				selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[nextlevel-1];
				Loading.levelName = "LEVEL"+nextlevel;
				selectlevel.kkcurrentlevel=nextlevel;
				selectlevel.kklevelname=Loading.levelName;
				Application.LoadLevel("Loading");
			}
			else
			{
				Application.LoadLevel("GameWin");
			}
		}
		if(GUI_LevelCmpltd.myScript.Btn_Mg.GetScreenRect().Contains(position)){


			Sound_Btn.audio.Play();
			print("mg");
			Application.OpenURL("market://search?q=pub:The Game Company");
		}
		if(GUI_LevelCmpltd.myScript.Btn_Lb.GetScreenRect().Contains(position)){

			Sound_Btn.audio.Play();


		}
		if(GUI_LevelCmpltd.myScript.Btn_Achv.GetScreenRect().Contains(position)){


			Sound_Btn.audio.Play();

		}
		
		if(GUI_LevelCmpltd.myScript.Btn_Fb.GetScreenRect().Contains(position)){
			
			DaldaLorAdsManager.Instance.Share();

			Sound_Btn.audio.Play();
			
			print("share");
			
		}
		

	}





				}
