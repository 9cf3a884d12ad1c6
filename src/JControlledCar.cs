/*
 * Drives the player's truck on top of JCar: Start finds scene objects, sizes the GUITexture
 * buttons to the screen, and sets up per-level props chosen by the level number parsed from the
 * scene name. Each Update reads touch-control state from multitouch, steerworking and
 * changetexture, turns it into a steer value and an acceleration sign, runs automatic gear
 * shifting and passes both to HandleMotor. Collisions and triggers decide outcomes: the
 * destination checks the goods count, obstacles or running out of goods call the static LevelFail,
 * and parking spots swap guide arrows on levels 5 and 7 to 10. OnGUI shows the start button that
 * releases the held truck, plus a camera-cycle button, while MovementControl handles taps on the
 * pause and level-fail buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JControlledCar : JCar {

    private bool isaccelarate, isbrake;
    private float steeringangle;
    private bool isreverse;
    private bool levelcomplete;
    /// <summary>
    /// Reset in Start and set true by LevelFail or by reaching the destination short of goods;
    /// Update checks it so LevelFail fires only once.
    /// </summary>
    public static bool levelfail = false;
    private string Gearvalue;
    /// <summary>
    /// Starts at 1; the camera button cycles 1 to 3 and back to 1, skipping 2. Hitting Park1 sets
    /// it to 3, and pausing drops 3 back to 1.
    /// </summary>
    public static int camview;
    private bool ispark;
    private GameObject driver;
    /// <summary>
    /// Refreshed every Update from the "Driverposition" object's position and the truck's own
    /// rotation.
    /// </summary>
    public static Vector3 drivepos;
    public static Quaternion driverrotation;
    /// <summary>
    /// Set each frame to the negated value of newsmoothfollow.roundedRestSeconds.
    /// </summary>
    public static float timeseconds;

    private Vector3 pausePos = new Vector3(0, 0, 1);
    public static bool finshpointnogoods;
    /// <summary>
    /// Parsed from the scene name after its first five characters, so "LEVEL7" gives 7; a
    /// non-numeric tail makes int.Parse throw in Start.
    /// </summary>
    public static int currentlevel;
    string levelname;
    private Vector3 _boardpos = new Vector3(0.25f, 0.2f, 1);
    private Vector3 _pauseposkk = new Vector3(0, 0, 1);
    public static bool gamepause;
    GameObject pausebg;
    public GUIStyle pauseStyle;
    public GUITexture pausesymbol;
    public Texture2D camsymbol;

    bool showStart = true;
    public Texture2D startBtn;

    GameObject blast;

    private float buttonwidth = 0;
    private float buttonheight = 0;
    private float pageres;
    private float minscreen;

    /// <summary>
    /// Toggled with the G key; while true, Update shifts gears on its own using the two RPM
    /// thresholds below.
    /// </summary>
    public bool automatic = true;
    public float shiftUpRPM = 2700;
    public float shiftDownRPM = 1500;

    GameObject light;

    GUITexture bombdetails;

    bool isstarted;
    public static GameObject HelpPop;
    GameObject blastsound;

    GameObject standbyobj;

    public static GameObject CubeCamara;
    public static GameObject topviewcamera;


    public static GameObject levelfailpage, GameCam, Sound_LevalFail;
    bool Is_Paused;
    public static bool Is_PlayGUI;
    public GameObject PlayAreaObj;

    GameObject BGSound;
    GameObject TruckIdle_Sound;

    GameObject Park1Arrows, Park2Arrows, Park3Arrows;
    GUITexture ParkingPopUp;

    void Awake()
    {
    }

    void Start()
    {
        // The inherited setup runs before this class does its own lookups.
        StartBase();
        GameCam = GameObject.Find("Main Camera").gameObject;
        Sound_LevalFail = GameObject.Find("Sound_LevalFail").gameObject;

        TruckIdle_Sound = GameObject.Find("TruckIdle_Sound").gameObject;
        // The idle sound plays and the Main Camera's audio stays stopped until the start button
        // swaps them in OnGUI.
        TruckIdle_Sound.gameObject.audio.Play();
        
        BGSound = GameObject.Find("Main Camera").gameObject;
        BGSound.gameObject.audio.Stop();

        CubeCamara = GameObject.Find("CubeCamara");
        topviewcamera = GameObject.Find("topviewcamera");
        ispaused = false;
        standbyobj = GameObject.Find("standby");
        levelfailpage = GameObject.Find("levelfailpage");

        levelfailbg = GameObject.Find("levelfailbg").guiTexture;
        // buttoncalculations writes the shared guiControl.ydashval and zval from this texture's
        // size against a 1280x480 reference, so it must run just before each pixelInset that reads
        // them. Both width and height divide Screen.width, which keeps the button's aspect ratio.
        guiControl.buttoncalculations(levelfailbg.gameObject.guiTexture.pixelInset.width, levelfailbg.gameObject.guiTexture.pixelInset.height, 1280, 480);
        levelfailbg.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        replay = GameObject.Find("replay").guiTexture;
        guiControl.buttoncalculations(replay.gameObject.guiTexture.pixelInset.width, replay.gameObject.guiTexture.pixelInset.height, 1280, 480);
        
        replay.pixelInset = new Rect(Screen.width / 6.5f, Screen.width / 6.2f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
        
        homebtn = GameObject.Find("homebtn").guiTexture;
        guiControl.buttoncalculations(homebtn.gameObject.guiTexture.pixelInset.width, homebtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
        homebtn.pixelInset = new Rect(Screen.width / 30, Screen.width / 25, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        mgamesbtn = GameObject.Find("mgamesbtn").guiTexture;
        guiControl.buttoncalculations(mgamesbtn.gameObject.guiTexture.pixelInset.width, mgamesbtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
        mgamesbtn.pixelInset = new Rect(Screen.width / 4.3f, Screen.width / 22, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);


        // Hidden only after its replay, home and more-games buttons are found, because
        // GameObject.Find does not return inactive objects.
        levelfailpage.gameObject.SetActive(false);






        started = false;
        camview = 1;
        pausesymbol = GameObject.Find("pause").guiTexture;
        guiControl.buttoncalculations(pausesymbol.gameObject.guiTexture.pixelInset.width, pausesymbol.gameObject.guiTexture.pixelInset.height, 1280, 480);
        pausesymbol.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
        pausebg = GameObject.Find("PauseScreen").gameObject;
        // Found first and then hidden, for the same reason as the level-fail page.
        pausebg.gameObject.SetActive(false);
        ispark = false;
        disableLoadDrag = false;
        levelname = Application.loadedLevelName;
        currentlevel = int.Parse(levelname.Substring(5));
        // The help popup exists only on level 1; OnGUI fades and destroys it when the start button
        // is pressed, under the same level check.
        if (currentlevel == 1)
        {

            HelpPop = GameObject.Find("helpPop");
            guiControl.buttoncalculations(HelpPop.gameObject.guiTexture.pixelInset.width, HelpPop.gameObject.guiTexture.pixelInset.height, 1280, 480);
            HelpPop.guiTexture.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
        }
        startBtnTex = Resources.Load("startBtn") as Texture2D;
        levelfail = false;
        landmite = false;
        light = GameObject.Find("Light");

        // The light object is active only on levels 4, 6 and 8.
        if (currentlevel == 4 || currentlevel == 6 || currentlevel == 8)
        {
            light.gameObject.SetActive(true);
        }
        else
        {
            light.gameObject.SetActive(false);
        }

        blast = GameObject.Find("Blast Prefab");
        // Parking levels show the first arrow set and hide the second until the first spot is
        // reached. The popup is sized before it is hidden.
        if (currentlevel == 5 || currentlevel == 7 || currentlevel == 8 || currentlevel == 9)
        {

            Park1Arrows = GameObject.Find("Park1Arrows").gameObject;
            Park2Arrows = GameObject.Find("Park2Arrows").gameObject;
            Park2Arrows.gameObject.SetActive(false);

            ParkingPopUp = GameObject.Find("ParkingPopUp").guiTexture;
            GuiTextureSizer(ParkingPopUp);
            ParkingPopUp.gameObject.SetActive(false);
        }

        // Level 10 has a third arrow set, revealed after the second spot.
        if (currentlevel == 10)
        {

            Park1Arrows = GameObject.Find("Park1Arrows").gameObject;
            Park2Arrows = GameObject.Find("Park2Arrows").gameObject;
            Park3Arrows = GameObject.Find("Park3Arrows").gameObject;
            Park2Arrows.gameObject.SetActive(false);
            Park3Arrows.gameObject.SetActive(false);

            ParkingPopUp = GameObject.Find("ParkingPopUp").guiTexture;
            GuiTextureSizer(ParkingPopUp);
            ParkingPopUp.gameObject.SetActive(false);
        }

        // Falling stones start hidden; OnTriggerEnter shows each one when its matching stonehitter
        // is crossed. These references are set only on level 2.
        if (currentlevel == 2)
        {
            fallingston = GameObject.Find("fallingston");
            fallingston1 = GameObject.Find("fallingston1");
            fallingston2 = GameObject.Find("fallingston2");
            fallingston.gameObject.SetActive(false);
            fallingston1.gameObject.SetActive(false);
            fallingston2.gameObject.SetActive(false);
        }
        // The pause button and play-area GUI stay hidden until the start button is pressed.
        pausesymbol.gameObject.SetActive(false);
        PlayAreaObj = GameObject.Find("PlayArea_GUI").gameObject;
        PlayAreaObj.gameObject.SetActive(false);
        Is_PlayGUI = false;
    }

    void Update()
    {
        // The play area's active state follows Is_PlayGUI every frame, so other code only flips
        // the flag.
        if (Is_PlayGUI)
        {
            PlayAreaObj.gameObject.SetActive(true);
        }
        else
        {
            PlayAreaObj.gameObject.SetActive(false);
        }

        // The !levelfail guard matters because LevelFail sets it; without the guard the fail
        // overlay, sound and ad would repeat every frame.
        if (selectlevel.goodscount <= 0 && !levelfail)
        {
            print("GameOverrrrrrrrrrrrrrrrrrrrrr" + selectlevel.goodscount);
            LevelFail();
        }


        // switch gears
        if (Input.GetKeyDown("page up"))
        {
            ShiftUp();
        }
        if (Input.GetKeyDown("page down"))
        {
            ShiftDown();
        }

        // change mode

        if (Input.GetKeyDown("g"))
        {
            automatic = !automatic;
        }

        // change driving wheel
        if (Input.GetKeyDown("t"))
        {
            // T cycles the drive mode Front to All to Back and back to Front.
            switch (wheelDrive)
            {
                case JWheelType.Front:
                    wheelDrive = JWheelType.All;
                    break;
                case JWheelType.Back:
                    wheelDrive = JWheelType.Front;
                    break;
                case JWheelType.All:
                    wheelDrive = JWheelType.Back;
                    break;
            }

            // Every wheel's motor and brake torque is cleared so torque from the previous mode
            // does not linger on wheels that are no longer driven.
            foreach (WheelData w in wheels)
            {
                WheelCollider col = w.col;
                col.motorTorque = 0;
                col.brakeTorque = 0;
            }
        }

        driver = GameObject.Find("Driverposition");
        drivepos = driver.transform.position;
        driverrotation = transform.rotation;

        // While reverse is held it counts as accelerating, so the reverse button alone moves the
        // truck.
        if (multitouch.Is_Reverse == false)
        {
            isaccelarate = multitouch.accelG;
        }
        else{
            isaccelarate = multitouch.Is_Reverse;
        }

        isbrake = multitouch.deAccelG;
        steeringangle = steerworking.wheelAngle;
        isreverse = multitouch.Is_Reverse;
        ispark = changetexture.park;
        timeseconds = -newsmoothfollow.roundedRestSeconds;
        // calculate acceleaeration and braking
        float steer = 0f;
        float acc = 0f;
        // Forward gives acc -3 and reverse gives +3. Drag is 0.5 while accelerating and 5 while
        // braking, and otherwise keeps its last value.
        if (isaccelarate)
        {
            rigidbody.drag = .5f;
            if (isreverse)
            {
                acc = 3f;
            }
            else
            {
                acc = -3f;
            }
        }
        else if (isbrake)
        {
            rigidbody.drag = 5f;
            // reduce acceleration brake until stop
            acc -= acc / 1f;
        }
        // The wheel angle is clamped to plus or minus 100 and divided by 150 with its sign
        // flipped. For example, 150 clamps to 100 and gives -0.667, and -60 gives 0.4.
        steer = -(Mathf.Clamp(steeringangle, -100f, 100f) / 150f);


        if (checkForActive != null)
        {
            if (checkForActive.active)
            {

            }
        }
        // shift gears according ammount of RPM
        if (automatic && CurrentGear == 1 && acc < 0)
        {
            ShiftDown();
        }
        else if (automatic && CurrentGear == 0 && acc > 0)
        {
            ShiftUp();
        }
        else if (automatic && MotorRPM > shiftUpRPM && acc > 0)
        {
            ShiftUp();
        }
        else if (automatic && MotorRPM < shiftDownRPM && CurrentGear > 1)
        {
            ShiftDown();
        }

        // adjust control when going backwards
        if (automatic && CurrentGear == 0)
        {
            // In gear 0 the sign is flipped before HandleMotor, so -3 becomes 3.
            acc = -acc;
        }

        HandleMotor(steer, acc);

        // Mouse or tap presses are checked against the GUITexture buttons in MovementControl.
        if(Input.GetMouseButtonDown(0))
        {
            MovementControl(Input.mousePosition);
        }
        if (showStart)
        {
            // Held kinematic every frame until the start button clears showStart and sets
            // isKinematic false.
            rigidbody.isKinematic = true; // truck Will not fall istead it will hang
        }

        checkForBlast();
    }


    void checkForBlast()
    {

    }

    void OnCollisionEnter(Collision col)
    {

        // An obstacle is caught by tag here and by name in OnTriggerEnter.
        if (col.gameObject.tag == "ObstacleTrig")
        {
            print("Level fail landmite");
            LevelFail();
        }
        // Park1 switches the camera view to 3 before the per-level parking logic runs.
        if (col.gameObject.name == "Park1")
        {
            print("Vehicle Parked At Park1");
            camview = 3;
            Park1Check();
        }
        if (col.gameObject.name == "Park2")
        {
            print("Vehicle Parked At Park2");
            // The Park2 object is disabled so it cannot trigger again.
            col.gameObject.SetActive(false);
            Park2Check();
        }

        if (col.gameObject.tag == "ParkLine")
        {
        }
        if (col.gameObject.name == "Destination") // end pt
        {
            levelcomplete = true;
            print(currentlevel + "=lvl==goods" + selectlevel.goodscount);
            // mingoods is zero-based, so level 1 reads index 0. Levels 15 and up load the win
            // scene instead of the level-complete scene.
            if (selectlevel.goodscount >= selectlevel.mingoods[currentlevel - 1])
            {

                if (currentlevel >= 15)
                {
                    Application.LoadLevel("Gamewin");
                }
                else
                {
                    Application.LoadLevel("levelcomplete");
                }
            }
            else
            {
                print(selectlevel.goodscount + "there is no minimum  goods in truckk" + selectlevel.mingoods[currentlevel - 1]);
                levelfail = true;
                finshpointnogoods = true;
                // This loads the fail scene directly instead of showing the in-scene overlay, and
                // flags finshpointnogoods.
                Application.LoadLevel("levelfail");
            }

        }
        if (col.gameObject.name == "mine")
        {
            print("blast effect");
        }

        if (col.gameObject.name == "obstacle")
        {

        }
    }

    /// <summary>
    /// Dispatches to the level's parking handler; levels other than 5 and 7 to 10 do nothing here.
    /// </summary>
    void Park1Check()
    {
        if (currentlevel == 5)
        {
            print("Vehicle parked at Park1 in fn");
            Level5Park_Check();
        }
        if (currentlevel == 7)
        {
            print("Vehicle parked at Park1 in fn");
            Level7Park_Check();
        }
        if (currentlevel == 8)
        {
            print("Vehicle parked at Park1 in fn");
            Level8Park_Check();
        }
        if (currentlevel == 9)
        {
            print("Vehicle parked at Park1 in fn");
            Level9Park_Check();
        }
        if (currentlevel == 10)
        {
            print("Vehicle parked at Park1 in fn");
            Level10Park_Check();
        }
    }

    /// <summary>
    /// Used on level 10 only. Is_Park2 makes it run once: it hides the cone and after 0.5 s swaps
    /// in the third arrow set.
    /// </summary>
    void Park2Check()
    {
        if (currentlevel == 10)
        {
            print("Vehicle parked at Park1 in fn");
            if (Is_Park2)
            {
                GameObject Park2_Cone1 = GameObject.Find("Park2_Cone1").gameObject;
                Park2_Cone1.gameObject.SetActive(false);
                Invoke("Level10Park2Arrows", 0.5f);
                Is_Park2 = false;
            }
        }
    }

    /// <summary>
    /// Static, so it relies on the static references Start assigned. GameCam is the Main Camera,
    /// the same object as BGSound, so stopping its audio stops the music. Setting Time.timeScale to
    /// 0 freezes physics until a level-fail button sets it back to 1.
    /// </summary>
    public static void LevelFail()
    {
        levelfail = true;
        Is_PlayGUI = false;
        disableLoadDrag = false;
        multitouch.controls.SetActive(false);
        levelfailpage.gameObject.SetActive(true);
        GameCam.audio.Stop();
        Sound_LevalFail.audio.Play();
        print("LevelFailed: " + levelfail);

        DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
        DaldaLorAdsManager.Instance.RemoveAds();
        Time.timeScale = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "ObstacleTrig") // when cross point
        {
            LevelFail();
        }

        if (other.gameObject.name == "stonehitter")
        {
            // Each stonehitter is destroyed so its stone drops only once.
            Destroy(other.gameObject);
            fallingston.gameObject.SetActive(true);
            print("now truuuuu");

        }

        if (other.gameObject.name == "stonehitter1")
        {
            Destroy(other.gameObject);
            fallingston1.gameObject.SetActive(true);
            print("now truuuuu");

        }
        if (other.gameObject.name == "stonehitter2")
        {
            Destroy(other.gameObject);
            fallingston2.gameObject.SetActive(true);
            print("now truuuuu");

        }

        //level7
       
        if (other.gameObject.name == "Cube1")
        {

            // These flags record which of the three level-7 cubes the truck has passed.
            cube1Hit = true;
            print("tempCount" + tempCount);
        }
        if (other.gameObject.name == "Cube2")
        {

            cube2Hit = true;
            print("tempCount" + tempCount);
        }
        if (other.gameObject.name == "Cube3")
        {

            cube3Hit = true;
            print("tempCount" + tempCount);

        }
        if (!started)
        {
        }
    }
    void MovementControl(Vector2 position)
    {
        // Pause works only after the start button and while the fail overlay is hidden. It freezes
        // time and mutes the AudioListener.
        if (pausesymbol.GetScreenRect().Contains(position) && started  &&
            levelfailpage.activeInHierarchy==false)
        {
            ispaused = true;
            Is_PlayGUI = false;

            if (camview == 3)
            {
                camview = 1;
            }
            pausebg.gameObject.SetActive(true);
            Time.timeScale = 0;
            if (AudioListener.volume != 0)
            {
                AudioListener.volume = 0;
            }
            print("Pause Pressed");
        }
        if (homebtn.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy)
        {
            ispaused = false;
            // Time.timeScale is global and survives scene loads, so it is restored before leaving.
            Time.timeScale = 1;
            Application.LoadLevel("Menu_FTP");
            print("Home Btn Pressed in Level Fail");
        }
        // Opens an external store page.
        if (mgamesbtn.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy)
        {
            print("mg");
            //more games url
            Application.OpenURL("market://search?q=pub:The Game Company");
        }

        if (replay.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy)
        {
            Time.timeScale = 1;
            print("replay Btn Pressed in Level Fail");
            // Goods and the time limit are refilled from arrays indexed by kkcurrentlevel - 1. The
            // Loading scene is then told to load "LEVEL" plus the level number, for example
            // "LEVEL3".
            selectlevel.goodscount = selectlevel.maxgoods[selectlevel.kkcurrentlevel - 1];
            print(selectlevel.goodscount + "==again goods loaded in truck=level is=" + selectlevel.kkcurrentlevel);
            selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel - 1];

            Loading.levelName = "LEVEL" + currentlevel;
            ispaused = false;
            print("Current Level :" + currentlevel);
            Application.LoadLevel("Loading");

        }
    }

    /// <summary>
    /// Yielding here delays only this coroutine, not the code that started it.
    /// </summary>
    IEnumerator wait(float sec)
    {
        yield return new WaitForSeconds(sec);
    }
    void OnGUI()
    {
        GUIStyle buttonStyle = new GUIStyle();
        buttonStyle.padding = new RectOffset(0, 0, 0, 0);


        // disableLoadDrag is set true by the start button and false by Start and LevelFail, so the
        // camera button shows only during play and not while paused.
        if (disableLoadDrag == true && ispaused==false)
        {
            if (GUI.Button(
   new Rect(Screen.width / 90, (Screen.height / 7), (Screen.width / 13), (Screen.height / 5)),
   camsymbol, buttonStyle))
            {
                print(ispaused + "========pauseeee");
                if (ispaused == false)
                {
                    if (camview < 3)
                    {
                        camview += 1;
                        // Going from 1 to 2 is bumped to 3, so the button effectively toggles
                        // between views 1 and 3.
                        if (camview == 2)
                            camview = 3;
                    }

                    else
                    {
                        camview = 1;

                    }
                }
            }
        }


        if (showStart)
        {

            if (GUI.Button(
           new Rect(Screen.width / 2.65f, (Screen.height / 1.5f), (Screen.width / 4), (Screen.height / 2)),
           startBtnTex, buttonStyle))
            {
                // Swaps the idle sound for the background music, turns on the touch controls and
                // lets physics move the truck.
                BGSound.gameObject.audio.Play();
                TruckIdle_Sound.gameObject.audio.Stop();
                multitouch.controls.SetActive(true);

                rigidbody.isKinematic = false;

                disableLoadDrag = true;
                showStart = false;
                started = true;
                Is_PlayGUI = true;
                pausesymbol.gameObject.SetActive(true);

                if (currentlevel == 1)
                {
                    // The help popup fades to transparent over 0.5 s and is destroyed after 1 s,
                    // once the fade is done.
                    iTween.FadeTo(HelpPop.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
                    Destroy(HelpPop.gameObject, 1.0f);
                }
            }
        }
    }

    /// <summary>
    /// Is_Park1 makes this run once. It hides both cones guarding the second spot, shows the popup,
    /// and swaps the arrows 2 s later. The level 7 and 8 handlers do the same, while levels 9 and
    /// 10 hide only one cone.
    /// </summary>
    void Level5Park_Check()
    {
        if (Is_Park1)
        {

            GameObject Park2_Cone = GameObject.Find("Park2_Cone").gameObject;
            GameObject Park2_Cone1 = GameObject.Find("Park2_Cone1").gameObject;
            Park2_Cone.gameObject.SetActive(false);
            Park2_Cone1.gameObject.SetActive(false);
            ParkingPopUp.gameObject.SetActive(true);
            Invoke("Level2ParkArrows", 2f);
            Is_Park1 = false;
        }
    }

    void Level7Park_Check()
    {
        if (Is_Park1)
        {

            GameObject Park2_Cone = GameObject.Find("Park2_Cone").gameObject;
            GameObject Park2_Cone1 = GameObject.Find("Park2_Cone1").gameObject;
            Park2_Cone.gameObject.SetActive(false);
            Park2_Cone1.gameObject.SetActive(false);
            ParkingPopUp.gameObject.SetActive(true);
            Invoke("Level2ParkArrows", 2f);
            Is_Park1 = false;
        }
    }

    void Level8Park_Check()
    {
        if (Is_Park1)
        {

            GameObject Park2_Cone = GameObject.Find("Park2_Cone").gameObject;
            GameObject Park2_Cone1 = GameObject.Find("Park2_Cone1").gameObject;
            Park2_Cone.gameObject.SetActive(false);
            Park2_Cone1.gameObject.SetActive(false);
            ParkingPopUp.gameObject.SetActive(true);
            Invoke("Level2ParkArrows", 2f);
            Is_Park1 = false;
        }
    }

    void Level9Park_Check()
    {
        if (Is_Park1)
        {

            GameObject Park2_Cone = GameObject.Find("Park2_Cone").gameObject;
            Park2_Cone.gameObject.SetActive(false);
            ParkingPopUp.gameObject.SetActive(true);
            Invoke("Level2ParkArrows", 2f);
            Is_Park1 = false;
        }
    }

    void Level10Park_Check()
    {
        if (Is_Park1)
        {

            GameObject Park2_Cone = GameObject.Find("Park2_Cone").gameObject;
            Park2_Cone.gameObject.SetActive(false);
            ParkingPopUp.gameObject.SetActive(true);
            Invoke("Level2ParkArrows", 2f);
            Is_Park1 = false;
        }
    }

    /// <summary>
    /// Invoke calls this method by its name string, so renaming it breaks those calls.
    /// </summary>
    void Level2ParkArrows()
    {
        print("calling PARK 2 ARROWS");
        Park1Arrows.gameObject.SetActive(false);
        Park2Arrows.gameObject.SetActive(true);
        ParkingPopUp.gameObject.SetActive(false);
    }

    /// <summary>
    /// Invoked by name from Park2Check on level 10.
    /// </summary>
    void Level10Park2Arrows()
    {
        Park2Arrows.gameObject.SetActive(false);
        Park3Arrows.gameObject.SetActive(true);
    }



    public void GuiTextureSizer(GUITexture TargetTexture)
    {
        // Scales the texture from a 1280x800 reference page to the screen. For example, a
        // 320-pixel-wide texture on a 1920-wide screen gets 1920 * (320 / 1280) = 480.
        TargetTexture.pixelInset = new Rect(0f, 0f,
                                                           Screen.width * (TargetTexture.texture.width / GUIPageWidth),
                                                           Screen.height * (TargetTexture.texture.height / GUIPageHeight)
                                                           );
    }

    private float GUITextureHeight, GUITextureWidth;
    private string TextureSourePath;
    private GUIStyle startBtnStyle;
    private Texture2D startBtnTex;
    public static bool started;
    public static bool ispaused;
    private float GUIPageWidth = 1280f, GUIPageHeight = 800f;
    /// <summary>
    /// One-shot flags so each parking spot's cone and arrow change happens only once per level
    /// load.
    /// </summary>
    private bool Is_Park1 = true, Is_Park2 = true;
    private float RandVals;
    private bool canStopForce;

    public static bool landmite;
    private bool obsOnTruck;
    public static bool disableLoadDrag;
    GameObject fallingston, fallingston1, fallingston2;
    public static GUITexture levelfailbg;
    GUITexture replay, homebtn, mgamesbtn;
    int tempCount;
    bool cube1Hit, cube2Hit, cube3Hit;
   
}
