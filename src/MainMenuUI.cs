/*
 * Draws an immediate-mode main menu: a tap-to-start splash, then a menu whose two button columns
 * slide in from opposite screen edges, plus help, settings and quit-confirm overlays. OnGUI picks
 * what to draw from the flags Splash, SplashAnim, isMainMenu, isMainMenuHelp, Set_Bool and isQuit,
 * while Update moves splashY, Play_Anim and Moreapps_Anim a fixed step each frame. Start has to
 * run first because it sets the animation start points and rewrites the "Sound Status" preference
 * that every click-sound check reads. Settings persist through the PlayerPrefs keys "Music On" and
 * "Sound Status".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using t=Boo.Lang.Runtime.TypeReference;
[Serializable]
public class MainMenuUI : UnityEngine.MonoBehaviour {
    /// <summary>
    /// True from construction, so OnGUI opens on the splash screen; the first key or click clears
    /// it, and nothing in this class sets it again.
    /// </summary>
    [NonSerialized]
    bool Splash;
    
    /// <summary>
    /// Set when the splash is dismissed and never cleared in this class; while true, OnGUI draws
    /// the rising splash and lets the main menu appear.
    /// </summary>
    [NonSerialized]
    bool SplashAnim;
    
    public UnityEngine.Texture SplashBg;
    
    public UnityEngine.Texture TapToStartBg;
    
    /// <summary>
    /// Vertical offset of the splash texture; Update lowers it by 5 per frame while SplashAnim
    /// holds and stops once it reaches -2500, so the image slides up off the screen.
    /// </summary>
    [NonSerialized]
    float splashY;
    
    /// <summary>
    /// Shared x position of the Play and Settings buttons; Start sets it to -90, just past the left
    /// edge, and Update moves it right once Play_Anim_bool is set.
    /// </summary>
    [NonSerialized]
    float Play_Anim;
    
    /// <summary>
    /// Shared x position of the More Apps and Help buttons; Start sets it to Screen.width, at the
    /// right edge, and Update moves it left.
    /// </summary>
    [NonSerialized]
    float Moreapps_Anim;
    
    [NonSerialized]
    string deviceName;
    
    [NonSerialized]
    bool isMainMenu;
    
    [NonSerialized]
    bool isGamePlay;
    
    [NonSerialized]
    bool isPause;
    
    [NonSerialized]
    bool isMainMenuHelp;
    
    /// <summary>
    /// When true, OnGUI draws only the quit-confirm dialog and skips every other screen.
    /// </summary>
    [NonSerialized]
    bool isQuit;
    
    /// <summary>
    /// True while the settings panel is open; the main menu buttons are drawn only while this is
    /// false.
    /// </summary>
    [NonSerialized]
    bool Set_Bool;
    
    [NonSerialized]
    UnityEngine.Texture2D mainMenuBtnBG;
    
    [NonSerialized]
    UnityEngine.Texture texQuit;
    
    [NonSerialized]
    UnityEngine.Texture PlayBtn;
    
    [NonSerialized]
    UnityEngine.Texture helpBtn;
    
    public UnityEngine.Texture helpText;
    
    [NonSerialized]
    UnityEngine.Texture okBtn;
    
    [NonSerialized]
    UnityEngine.Texture mission1BG;
    
    [NonSerialized]
    UnityEngine.Texture startBtn;
    
    [NonSerialized]
    UnityEngine.Texture instructionBG;
    
    [NonSerialized]
    UnityEngine.Texture nextDisBtn;
    
    [NonSerialized]
    UnityEngine.Texture backBtn;
    
    [NonSerialized]
    UnityEngine.Texture lockText;
    
    [NonSerialized]
    UnityEngine.Texture backText;
    
    [NonSerialized]
    UnityEngine.Texture startDisBtn;
    
    [NonSerialized]
    UnityEngine.Texture musicOnText;
    
    [NonSerialized]
    UnityEngine.Texture musicOffText;
    
    [NonSerialized]
    UnityEngine.Texture soundFxOnText;
    
    [NonSerialized]
    UnityEngine.Texture soundFxOffText;
    
    [NonSerialized]
    UnityEngine.Texture texTryme;
    
    [NonSerialized]
    UnityEngine.Texture MoreApps;
    
    [NonSerialized]
    UnityEngine.Texture texShare;
    
    public UnityEngine.GUISkin mySkin;
    
    [NonSerialized]
    UnityEngine.Texture[] MissionsThumbs;
    
    [NonSerialized]
    int scrollVal;
    
    [NonSerialized]
    int mainDialogX;
    
    [NonSerialized]
    int mainDialogY;
    
    [NonSerialized]
    int mainDialogWidth;
    
    [NonSerialized]
    int mainDialogheight;
    
    [NonSerialized]
    int mainButtonX;
    
    [NonSerialized]
    int mainButtonY;
    
    [NonSerialized]
    int mainButtonWidth;
    
    [NonSerialized]
    int mainButtonHeight;
    
    [NonSerialized]
    int helpImageX;
    
    [NonSerialized]
    int helpImageY;
    
    [NonSerialized]
    int helpImageWidth;
    
    [NonSerialized]
    int helpImageHeight;
    
    [NonSerialized]
    int startButtonX;
    
    [NonSerialized]
    int startButtonY;
    
    [NonSerialized]
    int startButtonWidth;
    
    [NonSerialized]
    int startButtonHeight;
    
    [NonSerialized]
    int arrowButtonX;
    
    [NonSerialized]
    int arrowButtonY;
    
    [NonSerialized]
    int arrowButtonWidth;
    
    [NonSerialized]
    int arrowButtonHeight;
    
    [NonSerialized]
    float SW;
    
    [NonSerialized]
    float SH;
    
    /// <summary>
    /// Filled in Awake with the AudioSource components found at that moment.
    /// </summary>
    [NonSerialized]
    UnityEngine.AudioSource[] allAudioSources;
    
    public UnityEngine.GameObject musicOff;
    
    public UnityEngine.AudioClip btn_click;
    
    public UnityEngine.AudioClip Shutter_sound;
    
    [NonSerialized]
    UnityEngine.Rect rectTryMe;
    
    [NonSerialized]
    bool istexTryMe;
    
    [NonSerialized]
    UnityEngine.Texture texTitle;
    
    /// <summary>
    /// Set by Button_Anim; until then Update leaves both button columns where Start placed them,
    /// off screen.
    /// </summary>
    [NonSerialized]
    bool Play_Anim_bool;
    
    #region Constructors
    /// <summary>
    /// Screen size is read when the component is created, so SW, SH and rectTryMe keep that size
    /// even if the screen size changes later.
    /// </summary>
    public MainMenuUI() {
        this.MissionsThumbs = new UnityEngine.Texture[5];
        this.SW = UnityEngine.Screen.width;
        this.SH = UnityEngine.Screen.height;
        // A square with side 0.256 × screen height in the bottom-left corner: at 720 pixels high
        // the side is 184.32 and its top edge sits at y = 535.68.
        this.rectTryMe = new UnityEngine.Rect(0, UnityEngine.Screen.height - UnityEngine.Screen.height*0.256f, UnityEngine.Screen.height*0.256f, UnityEngine.Screen.height*0.256f);
        this.istexTryMe = true;
        this.Splash = true;
    }
    #endregion
    
    public virtual void Awake() {
        // Only sources present in the scene when this object wakes are collected; sources created
        // later are not included.
        allAudioSources = (UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.AudioSource)) as UnityEngine.AudioSource[]);
    }
    
    /// <summary>
    /// Runs through Invoke two seconds after Start; its only effect is storing 1 under the "Load"
    /// preference.
    /// </summary>
    public virtual void ads_load() {
        UnityEngine.PlayerPrefs.SetInt("Load", 1);
    }
    
    public virtual void Start() {
        if (GoogleAnalyticsV3.instance) {
            GoogleAnalyticsV3.instance.StartSession();
            GoogleAnalyticsV3.instance.LogScreen("Main Menu");
        }
        Invoke("ads_load", 2);
        // Invoke delays run on scaled time, so if an earlier scene left timeScale at 0, the
        // ads_load and Button_Anim calls would never fire; resetting it to 1 keeps them on
        // schedule.
        UnityEngine.Time.timeScale = 1;
        this.SplashAnim = false;
        this.isMainMenu = false;
        this.Play_Anim_bool = false;
        this.Moreapps_Anim = UnityEngine.Screen.width;
        this.Play_Anim = -90;
        // Normalises the preference: any value other than "False", including a key that was never
        // set, is stored as "True", so sound starts on for a first run.
        if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "False")) {
            UnityEngine.PlayerPrefs.SetString("Sound Status", "False");
            UnityEngine.PlayerPrefs.Save();
        }else {
            UnityEngine.PlayerPrefs.SetString("Sound Status", "True");
            UnityEngine.PlayerPrefs.Save();
        }
        LoadMyResources();
        // Layout for a centred lower dialog, truncated to int at each step; at 1280×720 the dialog
        // is 640×360 at (320, 360), the button is 256×128, mainButtonX = (int)(640 − 150.59) = 489
        // and mainButtonY = 424.
        this.mainDialogWidth = UnityEngine.Screen.width/2;
        this.mainDialogheight = UnityEngine.Screen.height/2;
        this.mainDialogX = (UnityEngine.Screen.width/2) - (mainDialogWidth/2);
        this.mainDialogY = UnityEngine.Screen.height - mainDialogheight;
        this.mainButtonWidth = (int)(mainDialogWidth/2.5f);
        this.mainButtonHeight = mainButtonWidth/2;
        this.mainButtonX = (int)((mainDialogX + mainDialogWidth/2) - mainButtonWidth/1.7f);
        this.mainButtonY = mainDialogY + mainButtonHeight/2;
        // Help panel at about 77% of the screen, shifted up and left by the 1.7 and 1.8 divisors;
        // at 1280×720 it is 984×553 at (61, 52), and the start button is 246×79 at (430, 510).
        this.helpImageWidth = (int)(UnityEngine.Screen.width/1.3f);
        this.helpImageHeight = (int)(UnityEngine.Screen.height/1.3f);
        this.helpImageX = (int)((UnityEngine.Screen.width/2) - (helpImageWidth/1.7f));
        this.helpImageY = (int)((UnityEngine.Screen.height/2) - (helpImageHeight/1.8f));
        this.startButtonWidth = helpImageWidth/4;
        this.startButtonHeight = helpImageHeight/7;
        this.startButtonX = (helpImageX + helpImageWidth/2) - startButtonWidth/2;
        this.startButtonY = (int)((helpImageY + helpImageHeight) - (startButtonHeight*1.2f));
        // Arrow buttons sit on the left edge, vertically centred on the help panel; at 1280×720
        // they are 153×368 with y = 328 − 184 = 144.
        this.arrowButtonWidth = (int)(startButtonWidth/1.6f);
        this.arrowButtonHeight = (int)(helpImageHeight/1.5f);
        this.arrowButtonX = 0;
        this.arrowButtonY = (helpImageY + helpImageHeight/2) - arrowButtonHeight/2;
    }
    
    public virtual void Update() {
        // Movement is per frame, not per second: at 5 pixels a frame the splash needs 500 frames
        // to reach -2500, so its speed follows the frame rate.
        if ((SplashAnim && !(splashY <= -2500))) {
            splashY -= 5;
        }
        // Each column moves 9 pixels a frame until it nears its target (0.35 × width on the left,
        // 0.41 × width on the right), then 1 pixel a frame, and stops once it passes 0.38 × width.
        if (Play_Anim_bool) {
            // At width 1280, Play_Anim goes from -90 to 450 in 60 steps of 9, then to 487 in 37
            // steps of 1, and stops because 487 exceeds 486.4.
            if (!(Play_Anim > (UnityEngine.Screen.width*0.38f))) {
                if ((Play_Anim > (UnityEngine.Screen.width*0.35f))) {
                    Play_Anim++;
                }else {
                    Play_Anim += 9;
                }
            }
            // This mirrors the left column: at width 1280, Moreapps_Anim drops from 1280 to 524 in
            // 84 steps of 9, then to 486 in steps of 1, and stops below 486.4, so both columns
            // settle near the same x.
            if (!(Moreapps_Anim < (UnityEngine.Screen.width*0.38f))) {
                if ((Moreapps_Anim < (UnityEngine.Screen.width*0.41f))) {
                    Moreapps_Anim--;
                }else {
                    Moreapps_Anim -= 9;
                }
            }
        }
    }
    
    public virtual void OnGUI() {
        // The skin is reassigned on every call, and every button has empty text, so each button's
        // look comes entirely from its mySkin.customStyles index.
        UnityEngine.GUI.skin = mySkin;
        if (!isQuit) {
            if (Splash) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), SplashBg);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), TapToStartBg);
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width*0.38f, UnityEngine.Screen.height*0.06f, UnityEngine.Screen.width*0.26f, UnityEngine.Screen.height*0.06f), "", mySkin.customStyles[11]);
                // Input.anyKeyDown also counts mouse buttons, so a click dismisses the splash too;
                // the button slide-in starts one second later through Button_Anim.
                if (UnityEngine.Input.anyKeyDown) {
                    Splash = false;
                    SplashAnim = true;
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        // The second argument of PlayOneShot is a volume scale: 40 for the shutter
                        // and 20 for every button click.
                        this.audio.PlayOneShot(Shutter_sound, 40);
                    }
                    Invoke("Button_Anim", 1);
                }
            }
            // Play and Settings use Play_Anim, and More Apps and Help use Moreapps_Anim, so each
            // pair slides in together.
            if ((isMainMenu && !Set_Bool)) {
                // Escape is checked only while the main menu shows; it switches the whole screen
                // to the quit dialog on the next OnGUI pass.
                if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) {
                    UnityEngine.Debug.Log("Here");
                    isQuit = true;
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(Play_Anim, UnityEngine.Screen.height*0.32f, UnityEngine.Screen.width*0.26f, UnityEngine.Screen.height*0.095f), "", mySkin.customStyles[1])) {
                    // The coroutine turns on the activity indicator before LoadLevel(1) switches
                    // to the scene at build index 1.
                    StartCoroutine(Load());
                    UnityEngine.Application.LoadLevel(1);
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                }
                // The leaderboard and achievement buttons only send an analytics event and store 1
                // under their own PlayerPrefs key.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.03f, UnityEngine.Screen.height*0.87f, UnityEngine.Screen.width*0.08f, UnityEngine.Screen.height*0.1f), "", mySkin.customStyles[16])) {
                    if (GoogleAnalyticsV3.instance) {
                        GoogleAnalyticsV3.instance.LogEvent("Cammando Battle Front Game", "Main Menu", "LeaderBoard Button", 1);
                    }
                    UnityEngine.PlayerPrefs.SetInt("leaderboard_int", 1);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.89f, UnityEngine.Screen.height*0.87f, UnityEngine.Screen.width*0.08f, UnityEngine.Screen.height*0.1f), "", mySkin.customStyles[17])) {
                    if (GoogleAnalyticsV3.instance) {
                        GoogleAnalyticsV3.instance.LogEvent("Cammando Battle Front Game", "Main Menu", "Achievement Button", 1);
                    }
                    UnityEngine.PlayerPrefs.SetInt("Achievement_int", 1);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(Moreapps_Anim, UnityEngine.Screen.height*0.44f, UnityEngine.Screen.width*0.26f, UnityEngine.Screen.height*0.095f), "", mySkin.customStyles[3])) {
                    UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                    if (GoogleAnalyticsV3.instance) {
                        GoogleAnalyticsV3.instance.LogEvent("Cammando Battle Front Game", "Main Menu", "MoreApps Button", 1);
                    }
                }
                // Opening settings sets Set_Bool, which hides these buttons on later passes and
                // draws the settings panel further down.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(Play_Anim, UnityEngine.Screen.height*0.56f, UnityEngine.Screen.width*0.26f, UnityEngine.Screen.height*0.095f), "", mySkin.customStyles[2])) {
                    this.Set_Bool = true;
                    if (GoogleAnalyticsV3.instance) {
                        GoogleAnalyticsV3.instance.LogEvent("Cammando Battle Front Game", "Main Menu", "Setting Button", 1);
                    }
                    this.isMainMenu = false;
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                }
                // Opening help sets isMainMenuHelp; the SplashAnim block then keeps isMainMenu
                // false for as long as help stays up.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(Moreapps_Anim, UnityEngine.Screen.height*0.68f, UnityEngine.Screen.width*0.26f, UnityEngine.Screen.height*0.095f), "", mySkin.customStyles[4])) {
                    isMainMenuHelp = true;
                    if (GoogleAnalyticsV3.instance) {
                        GoogleAnalyticsV3.instance.LogEvent("Cammando Battle Front Game", "Main Menu", "Help Button", 1);
                    }
                    this.isMainMenu = false;
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                }
            }
            // SplashAnim is never cleared here, so isMainMenu is forced back to true on every
            // pass while help is not shown. Hiding the menu while settings are open therefore
            // depends on Set_Bool, not on isMainMenu.
            if (SplashAnim) {
                Splash = false;
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, splashY, UnityEngine.Screen.width, UnityEngine.Screen.height), SplashBg);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), TapToStartBg);
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width*0.38f, UnityEngine.Screen.height*0.06f, UnityEngine.Screen.width*0.26f, UnityEngine.Screen.height*0.06f), "", mySkin.customStyles[12]);
                this.isMainMenu = !isMainMenuHelp;
            }
            // The help image covers the whole screen; any key or click closes it and brings the
            // menu back.
            if (isMainMenuHelp) {
                UnityEngine.MonoBehaviour.print("Help ---");
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), helpText);
                if (UnityEngine.Input.anyKeyDown) {
                    isMainMenuHelp = false;
                    this.isMainMenu = true;
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                }
            }
            // Each toggle draws one of two styles, chosen from the stored string; when "Music On"
            // holds anything but "True", including a missing key, style 6 is shown, and pressing
            // it writes "True".
            if (Set_Bool) {
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width*0.32f, UnityEngine.Screen.height*0.17f, UnityEngine.Screen.width*0.38f, UnityEngine.Screen.height*0.76f), "", mySkin.customStyles[5]);
                if ((UnityEngine.PlayerPrefs.GetString("Music On") == "True")) {
                    // Switching music off activates the musicOff object and switching it on
                    // deactivates it; the preference is written first in both cases.
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.37f, UnityEngine.Screen.height*0.5f, UnityEngine.Screen.width*0.24f, UnityEngine.Screen.height*0.09f), "", mySkin.customStyles[7])) {
                        UnityEngine.PlayerPrefs.SetString("Music On", "False");
                        musicOff.SetActive(true);
                        if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                            this.audio.PlayOneShot(btn_click, 20);
                        }
                    }
                }else {
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.37f, UnityEngine.Screen.height*0.5f, UnityEngine.Screen.width*0.24f, UnityEngine.Screen.height*0.09f), "", mySkin.customStyles[6])) {
                        UnityEngine.PlayerPrefs.SetString("Music On", "True");
                        musicOff.SetActive(false);
                        if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                            this.audio.PlayOneShot(btn_click, 20);
                        }
                    }
                }
                // The click-sound check runs after the new value is written, so switching sound
                // off plays no click and switching it on does.
                if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.37f, UnityEngine.Screen.height*0.36f, UnityEngine.Screen.width*0.24f, UnityEngine.Screen.height*0.09f), "", mySkin.customStyles[8])) {
                        UnityEngine.PlayerPrefs.SetString("Sound Status", "False");
                        if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                            this.audio.PlayOneShot(btn_click, 20);
                        }
                    }
                }else {
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.37f, UnityEngine.Screen.height*0.36f, UnityEngine.Screen.width*0.24f, UnityEngine.Screen.height*0.09f), "", mySkin.customStyles[9])) {
                        UnityEngine.PlayerPrefs.SetString("Sound Status", "True");
                        if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                            this.audio.PlayOneShot(btn_click, 20);
                        }
                    }
                }
                // The close button returns to the main menu and also clears isQuit.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.594f, UnityEngine.Screen.height*0.2f, UnityEngine.Screen.width*0.09f, UnityEngine.Screen.height*0.09f), "", mySkin.customStyles[10])) {
                    Set_Bool = false;
                    this.isMainMenu = true;
                    isQuit = false;
                    if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                        this.audio.PlayOneShot(btn_click, 20);
                    }
                }
            }
        }else {
            // Quit-confirm dialog, reached only through Escape on the main menu; it replaces every
            // other screen while isQuit holds.
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width*0.32f, UnityEngine.Screen.height*0.14f, UnityEngine.Screen.width*0.38f, UnityEngine.Screen.height*0.76f), "", mySkin.customStyles[13]);
            // Exit logs an analytics event before calling Application.Quit.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.39f, UnityEngine.Screen.height*0.36f, UnityEngine.Screen.width*0.22f, UnityEngine.Screen.height*0.08f), "", mySkin.customStyles[14])) {
                if (GoogleAnalyticsV3.instance) {
                    GoogleAnalyticsV3.instance.LogEvent("Cammando Battle Front Game", "Main Menu", "Exit Button", 1);
                }
                UnityEngine.Application.Quit();
                if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                    this.audio.PlayOneShot(btn_click, 20);
                }
            }
            // Cancel clears isQuit, so the next pass draws the main menu again.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width*0.39f, UnityEngine.Screen.height*0.5f, UnityEngine.Screen.width*0.22f, UnityEngine.Screen.height*0.08f), "", mySkin.customStyles[15])) {
                isQuit = false;
                if ((UnityEngine.PlayerPrefs.GetString("Sound Status") == "True")) {
                    this.audio.PlayOneShot(btn_click, 20);
                }
            }
        }
    }
    
    public virtual void LoadMyResources() {
    }
    
    /// <summary>
    /// Runs through Invoke one second after the splash is dismissed and starts the button slide-in
    /// in Update.
    /// </summary>
    public virtual void Button_Anim() {
        Play_Anim_bool = true;
    }
    
    /// <summary>
    /// Starts the large activity indicator style on handheld devices, then yields once for a
    /// zero-second wait and ends.
    /// </summary>
    public virtual System.Collections.IEnumerator Load() {
        UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
        UnityEngine.Handheld.StartActivityIndicator();
        yield return new UnityEngine.WaitForSeconds(0);
    }
    
    public virtual void Main() {
    }
}
