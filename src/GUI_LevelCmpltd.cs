/*
 * Lays out and animates a level-complete screen made of GUITexture elements. Start stores the
 * instance in a static field, sizes each texture against a 1280x800 design page, and stretches the
 * background to the full screen. It then starts iTween animations: panels and buttons fade to half
 * alpha and slide to local y positions in waves delayed 0, 0.25 and 0.5 seconds, and the stars
 * scale in one after another.
 */
using UnityEngine;

public class GUI_LevelCmpltd : MonoBehaviour {
	/// <summary>
	/// Set in Start to the instance that ran it, so it stays null until then.
	/// </summary>
	public static GUI_LevelCmpltd myScript;
	public GUITexture Ttle_LvlCmplt, Panle_LvlCmplt, Btn_Home, Btn_Next, Btn_Replay, Btn_Lb, Btn_Achv, Btn_Mg, Btn_Fb, Lable_Score,Bg,Star1,Star2,Star3;
	public GameObject Text1,Text2;
	
	/// <summary>
	/// Design resolution; each texture keeps its share of this page on any real screen.
	/// </summary>
	private float GUIPageWidth = 1280, GUIPageHeight = 800;
	

	// Use this for initialization
	void Start () {
		myScript = this;

		GuiTextureSizer(Ttle_LvlCmplt);
		GuiTextureSizer(Panle_LvlCmplt);
		GuiTextureSizer(Btn_Home);		
		GuiTextureSizer(Btn_Next);		
		GuiTextureSizer(Btn_Replay);		
		GuiTextureSizer(Btn_Lb);		
		GuiTextureSizer(Btn_Achv);		
		GuiTextureSizer(Btn_Mg);		
		GuiTextureSizer(Btn_Fb);
		
		GuiTextureSizer (Star1);
		GuiTextureSizer (Star2);
		GuiTextureSizer (Star3);

		// The background skips GuiTextureSizer, so it covers the whole screen whatever its texture
		// size.
		Bg.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		LvlCmplt_Tween();
		Star3Tweeen();
	}
	
	void GuiTextureSizer(GUITexture TargetTexture){
		// Divides by float fields, so the ratio is not truncated: a 256x128 texture on a 1920x1080
		// screen gets 1920*(256/1280)=384 by 1080*(128/800)=172.8. The inset starts at 0,0, so
		// where it sits comes from the transform position.
		TargetTexture.pixelInset = new Rect(0,0,Screen.width * (TargetTexture.texture.width/GUIPageWidth),Screen.height * (TargetTexture.texture.height/GUIPageHeight));
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The y targets are local transform positions, which for GUITexture are viewport fractions
	/// from 0 at the bottom to 1 at the top.
	/// </summary>
	void LvlCmplt_Tween(){	
		iTween.FadeTo(Ttle_LvlCmplt.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",0, "easetype","easeincubic"));
		iTween.MoveTo(Ttle_LvlCmplt.gameObject, iTween.Hash("y",.83, "time",1,"islocal",true, "delay",0, "easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeTo(Panle_LvlCmplt.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",0, "easetype","easeincubic"));
		iTween.MoveTo(Panle_LvlCmplt.gameObject, iTween.Hash("y",.15, "time",1, "islocal",true,"delay",0, "easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeTo(Btn_Home.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.25, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("y", 0.03, "time",1,"islocal",true, "delay",.25, "easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeTo(Btn_Replay.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.25, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Replay.gameObject, iTween.Hash("y", 0.01382895, "time",1, "islocal",true,"delay",.25, "easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeTo(Btn_Mg.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.25, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("y", 0.03, "time",1, "islocal",true,"delay",.25, "easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeTo(Btn_Fb.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.5, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Fb.gameObject, iTween.Hash("y", 0.2, "time",1,"islocal",true, "delay",.5, "easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeTo(Btn_Next.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.5, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Next.gameObject, iTween.Hash("y", 0.2, "time",1, "islocal",true,"delay",.5, "easetype",iTween.EaseType.easeOutCirc));

		iTween.FadeTo(Btn_Achv.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.5, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Achv.gameObject, iTween.Hash("y", 0.64, "time",1,"islocal",true, "delay",.5, "easetype",iTween.EaseType.easeOutCirc));

		iTween.FadeTo(Btn_Lb.gameObject, iTween.Hash("alpha",0.5, "time",1, "delay",.5, "easetype","easeincubic"));
		iTween.MoveTo(Btn_Lb.gameObject, iTween.Hash("y", 0.64, "time",1,"islocal",true, "delay",.5, "easetype",iTween.EaseType.easeOutCirc));
	}
	
	/// <summary>
	/// Scales only the first star, after 1 second over 5 seconds with an elastic ease.
	/// </summary>
	void Star1Tweeen(){
		print ("Star 1");
		iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", -0.01, "y",-0.01, "time",5, "delay",1, "easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// Repeats the first star's tween and adds the second, delayed half a second more.
	/// </summary>
	void Star2Tweeen(){
		iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", -0.01, "y",-0.01, "time",5, "delay",1, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 0, "y",0, "time",5, "delay",1.5, "easetype",iTween.EaseType.easeOutElastic));
	}

	/// <summary>
	/// Adds the third star at 2 seconds; Start calls this one, so all three stars animate in
	/// sequence.
	/// </summary>
	void Star3Tweeen(){
		iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", -0.01, "y",-0.01, "time",5, "delay",1, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 0, "y",0, "time",5, "delay",1.5, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Star3.gameObject, iTween.Hash("x", -0.01, "y",-0.01, "time",5, "delay",2, "easetype",iTween.EaseType.easeOutElastic));
	}
}
