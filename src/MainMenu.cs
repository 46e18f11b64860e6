/*
 * Runs the game's menu screen in Unity's immediate-mode GUI. On each OnGUI pass it draws every
 * panel, copies the widget values back into SaveData and the static fields, and uses the integer
 * window state in widows to decide which controls respond. Panels move through pairs of offset and
 * target fields. OnGUI sets only the targets, and the Window11 coroutine, restarted through
 * Window1 once its previous step ends, eases each offset toward its target. Start loads or creates
 * the save before any pass reads it, and the results view tallies a finished run once when
 * SaveRequested is set. The buttons that start a run set loading, so the end of OnGUI writes the
 * save and loads scene 2; Main fills the tip, achievement and prefab tables that OnGUI and Start
 * index.
 */
using System;
using System.Collections;

[Serializable]
public class MainMenu : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static int points;
    /// <summary>
    /// Total of the last run: points plus pointsB1 plus pointsB2. The tally stores it as the score
    /// in record slot 110 plus difficulty, and Start resets it to 0 on each menu visit.
    /// </summary>
    [NonSerialized]
    public static int pointsAll;
    /// <summary>
    /// Bonus part of the run total, shown as its own line in the results and added into pointsAll.
    /// This class only reads it and pointsB2 below.
    /// </summary>
    [NonSerialized]
    public static int pointsB1;
    [NonSerialized]
    public static int pointsB2;
    [NonSerialized]
    public static int points1;
    public int point1;
    public int point2;
    public int point3;
    public int point4;
    public int point5;
    public int point6;
    public int point7;
    public int point8;
    public int point9;
    public int point10;
    public string CallSign;
    public int ScreenResolutionA;
    public int ScreenResolutionB;
    public int ScreenResolutionC;
    public int ScreenResolutionD;
    public string VersionText;
    [NonSerialized]
    public static int distance;
    /// <summary>
    /// Window state that selects which block of OnGUI takes input: 0 main menu, 1 records, 2
    /// settings, 3 credits, 4 run results, 7 command field, and 100 to 105 the intro pages. Because
    /// it is static, a value set before a scene change is still in place when the menu is built
    /// again.
    /// </summary>
    [NonSerialized]
    public static int widows;
    [NonSerialized]
    public static int widow;
    public int option;
    /// <summary>
    /// Records window tab: 0 ranked table, 1 achievements, 2 statistics. The records block turns
    /// this into panel targets, so the chosen panel gets 0 and the other two are parked.
    /// </summary>
    public int records;
    [NonSerialized]
    public static int help;
    public bool IsAnimated;
    public bool FullscreenEnabled;
    /// <summary>
    /// True while the resolution list is shown under the settings panel. The resolution button
    /// flips it, and any resolution choice sets it back to false.
    /// </summary>
    public bool ResolutionMenuOpen;
    /// <summary>
    /// Last fullscreen toggle value seen, kept only to play a click when the value changes. It
    /// starts true, so a saved false clicks once the first time the list is drawn.
    /// </summary>
    public bool amSoundInt;
    public bool resolution;
    public int MainOffset;
    public int MainTarget;
    /// <summary>
    /// Current height of the bottom-left menu box, eased toward the static MainWindowTarget. The
    /// window blocks in OnGUI wait until the two are equal, so a window's controls appear only
    /// after the box has stopped.
    /// </summary>
    public int MainWindowOffset;
    /// <summary>
    /// Each Offset and Target pair below positions one sliding panel. OnGUI writes only the target
    /// and Window11 moves the offset. For the vertical panels, twice the screen height parks the
    /// panel below the screen and 0 shows it in place.
    /// </summary>
    public int SettingsOffset;
    public int SettingsTarget;
    public int RecordsOffset;
    public int RecordsTarget;
    public int AchievementsOffset;
    public int AchievementsTarget;
    public int StatisticsOffset;
    public int StatisticsTarget;
    /// <summary>
    /// Horizontal shift of the game-mode box, which is drawn at x = -400 + GameOffset. A value of 0
    /// hides it past the left edge and 405 places it at x 5. The difficulty box reacts to the mouse
    /// only when this is exactly 405.
    /// </summary>
    public int GameOffset;
    public int GameTarget;
    public int DifficultyOffset;
    public int DifficultyTarget;
    /// <summary>
    /// Horizontal shift of the player-name box, which is drawn at x = Screen.width - 205 +
    /// PlayerOffset. A value of 400 pushes it past the right edge and 0 shows it. OnGUI targets 0
    /// only while the main menu is open.
    /// </summary>
    public int PlayerOffset;
    public int PlayerTarget;
    public int SpeedFactor;
    public string CreditsTitle;
    /// <summary>
    /// True while no Window11 step is pending. Window1 starts a step only in that case, so a single
    /// easing coroutine runs at any time.
    /// </summary>
    public bool WindowIdle;
    public bool ReadyFlag;
    public bool LockFlag;
    public bool UnusedFlag;
    public int RandomSlot;
    /// <summary>
    /// Difficulty name shown in the results. The tally sets it from optionsInt[1] values 1 to 3,
    /// and any other value leaves the previous text.
    /// </summary>
    [NonSerialized]
    public static object easy1;
    /// <summary>
    /// Reason text shown in the results, chosen from FailReason during the tally. A FailReason
    /// outside 1 to 5 leaves the previous text.
    /// </summary>
    [NonSerialized]
    public static object easy2;
    public int easy3;
    /// <summary>
    /// Difficulty column (1 to 3) of the records table. It is derived on each pass from the records
    /// tab, before the labels read the slots rank * 10 + easy4.
    /// </summary>
    public int easy4;
    public int easy4A;
    public bool easyT1;
    public bool easyT2;
    public bool easyT3;
    [NonSerialized]
    public static int helpBoxN;
    [NonSerialized]
    public static bool helpBoxActivate;
    public string helpBoxText;
    public UnityEngine.AudioClip sounde;
    [NonSerialized]
    public static UnityEngine.Color HighlightColor;
    public string password;
    public UnityEngine.AudioSource audioSource;
    public UnityEngine.AudioClip sound1;
    public UnityEngine.AudioClip sound2;
    public UnityEngine.AudioClip sound3;
    public UnityEngine.AudioClip sound4;
    public UnityEngine.AudioClip sound5;
    public UnityEngine.AudioClip sound6;
    public UnityEngine.AudioClip sound7;
    public UnityEngine.GUIStyle style;
    public UnityEngine.GUIStyle style1;
    public UnityEngine.GUIStyle style2;
    public UnityEngine.GUIStyle style3;
    public UnityEngine.GUIStyle style4;
    public UnityEngine.GUIStyle logStyle;
    public UnityEngine.GUIStyle boxStyle;
    public UnityEngine.GUIStyle buttonStyle;
    public UnityEngine.GUIStyle buttonStyleA;
    public UnityEngine.GUIStyle buttonStyleOff;
    public UnityEngine.GUIStyle toggleStyle;
    public UnityEngine.GUIStyle toggleAStyle;
    public UnityEngine.GUIStyle toggleBStyle;
    public UnityEngine.GUIStyle sliderStyle;
    public UnityEngine.GUIStyle textFieldStyle;
    public UnityEngine.GUIStyle selectionStyle;
    public UnityEngine.GUIStyle selectionStyle2;
    public UnityEngine.Texture2D image1;
    [NonSerialized]
    public static string nameA;
    [NonSerialized]
    public static string nameB;
    [NonSerialized]
    public static string VersionA;
    [NonSerialized]
    public static string VersionB;
    /// <summary>
    /// Height the menu box eases to. It is 250 on the main menu, Screen.height - 30 for the full
    /// windows and 105 for the command field. Being static, it keeps its value across a scene load,
    /// while MainWindowOffset starts again from 20 in the constructor, so the box grows back to the
    /// stored target.
    /// </summary>
    [NonSerialized]
    public static int MainWindowTarget;
    /// <summary>
    /// Title drawn on the menu box. Every button that changes window state switches it as well.
    /// </summary>
    [NonSerialized]
    public static string BoxTitle;
    [NonSerialized]
    public static float mouse;
    [NonSerialized]
    public static int alpha;
    [NonSerialized]
    public static string[] selectionOptionsStrings;
    /// <summary>
    /// Settings window tab. Only tab 0 sends the settings panel to target 0.
    /// </summary>
    [NonSerialized]
    public static int selectionOptionsInt;
    [NonSerialized]
    public static string[] selectionEasyStrings;
    [NonSerialized]
    public static string[] selectionRecordsStrings;
    [NonSerialized]
    public static string[] selectionRecordsEasyStrings;
    [NonSerialized]
    public static string[] selectionScreenResolutionStrings;
    [NonSerialized]
    public static string[] selectionDosStrings;
    [NonSerialized]
    public static int blablabla;
    /// <summary>
    /// Training flag set by the two mode buttons. Outside training the main Play button toggles the
    /// mode box; in training it starts a run directly. The results also show it as the mode text.
    /// It is static, so it keeps its value across the scene load.
    /// </summary>
    [NonSerialized]
    public static bool tren;
    [NonSerialized]
    public static bool trenSoundInt;
    /// <summary>
    /// Last shadow toggle value seen, used only to play a click on change. It starts false, so a
    /// saved true clicks once on the first pass.
    /// </summary>
    [NonSerialized]
    public static bool shadowSoundInt;
    public string trenText;
    public string tebText;
    public string textPohvala;
    /// <summary>
    /// Pixels the tip ticker has moved left. The tip is drawn at Screen.width + 10 + InfoScrollX,
    /// so it starts just past the right edge and comes into view once this drops below -10.
    /// </summary>
    public int InfoScrollX;
    /// <summary>
    /// Seconds left for the current tip. InfText lowers it by one each second, and OnGUI picks a
    /// new tip and sets 40 again once it falls below 1.
    /// </summary>
    public int infTime;
    /// <summary>
    /// Index into infText of the tip now shown, chosen at random whenever infTime runs out.
    /// </summary>
    public int InfoIndex;
    /// <summary>
    /// Guards for the InfText and InfTextA coroutines. Each flag is false while its coroutine is
    /// waiting, so OnGUI, which runs once for each GUI event and so several times a frame, does not
    /// stack copies.
    /// </summary>
    public bool infBoolean;
    public bool infBooleanA;
    /// <summary>
    /// Tip strings filled by Main at indices 0 to 17. The ticker draws infText[InfoIndex].
    /// </summary>
    public UnityScript.Lang.Array infText;
    /// <summary>
    /// Lock-state banner, indexed only by progressD: slot 1000 is the locked text and slot 2000 the
    /// unlocked text.
    /// </summary>
    public UnityScript.Lang.Array progressA;
    /// <summary>
    /// Achievement names indexed by the grid selection 0 to 9. progressC and progressT below use
    /// selection + progressD instead, so they hold a locked and an unlocked entry for each
    /// achievement.
    /// </summary>
    public UnityScript.Lang.Array progressB;
    public UnityScript.Lang.Array progressC;
    /// <summary>
    /// Bank offset for the achievement tables: 1000 picks the locked entries and 2000 the unlocked
    /// ones. It starts at 1000, and each pass sets it from the lock test of the selected cell.
    /// </summary>
    public int progressD;
    public UnityScript.Lang.Array progressT;
    /// <summary>
    /// Random index into PrefabPaths, drawn in Start from the length the list has at that moment.
    /// </summary>
    public int PrefabIndex;
    public UnityScript.Lang.Array PrefabPaths;
    public int FrameFlag;
    /// <summary>
    /// One-shot request for the results tally. While it is true, the results view records the run
    /// and then clears it, so the totals grow once per request and not on every pass. No line in
    /// this class sets it to true.
    /// </summary>
    [NonSerialized]
    public static bool SaveRequested;
    /// <summary>
    /// Code for how the run ended, read by the tally. Codes 1, 2, 3 and 5 pick a reason text and
    /// are appended to the end history in progress[3]; code 4 only picks its text.
    /// </summary>
    [NonSerialized]
    public static int FailReason;
    public int LogCounterA;
    public int LogCounterB;
    public int UnusedValue;
    public UnityEngine.Texture2D startImage1;
    public UnityEngine.Texture2D startImage2;
    public UnityEngine.Texture2D startImage3;
    public UnityEngine.Texture2D startImage4;
    public UnityEngine.Texture2D startImage5;
    public UnityEngine.Texture2D startImage6;
    public UnityEngine.Texture2D startImage7;
    public UnityEngine.Texture2D startImage8;
    public UnityEngine.Texture2D startImage9;
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D loadingImage;
    /// <summary>
    /// Set by each button that starts a run. The block at the end of OnGUI then draws the loading
    /// image, writes the save and loads scene 2 on that same pass.
    /// </summary>
    public bool loading;
    public UnityEngine.Event @event;
    public int AchievementSelection;
    /// <summary>
    /// Achievement icons in pairs: the plain texture is the unlocked look and the one ending in a
    /// is the locked look. This matches how the grid checks in OnGUI and progressT in Main pair
    /// them.
    /// </summary>
    public UnityEngine.Texture2D dosTexture1;
    public UnityEngine.Texture2D dosTexture1a;
    public UnityEngine.Texture2D dosTexture2;
    public UnityEngine.Texture2D dosTexture2a;
    public UnityEngine.Texture2D dosTexture3;
    public UnityEngine.Texture2D dosTexture3a;
    public UnityEngine.Texture2D dosTexture4;
    public UnityEngine.Texture2D dosTexture4a;
    public UnityEngine.Texture2D dosTexture5;
    public UnityEngine.Texture2D dosTexture5a;
    public UnityEngine.Texture2D dosTexture6;
    public UnityEngine.Texture2D dosTexture6a;
    public UnityEngine.Texture2D dosTexture7;
    public UnityEngine.Texture2D dosTexture7a;
    public UnityEngine.Texture2D dosTexture8;
    public UnityEngine.Texture2D dosTexture8a;
    public UnityEngine.Texture2D dosTexture9;
    public UnityEngine.Texture2D dosTexture9a;
    public UnityEngine.Texture2D dosTexture10;
    public UnityEngine.Texture2D dosTexture10a;
    /// <summary>
    /// Each SoundInt field holds the last value seen for its control. When the control returns a
    /// different value, the user changed it on this pass, so sound1 plays once and the new value is
    /// stored.
    /// </summary>
    [NonSerialized]
    public static int selectionOptionsSoundInt;
    [NonSerialized]
    public static int selectionEasyInt;
    [NonSerialized]
    public static int selectionEasySoundInt;
    [NonSerialized]
    public static int recordsSoundInt;
    [NonSerialized]
    public static int selectionRecordsEasyInt;
    [NonSerialized]
    public static int selectionRecordsEasySoundInt;
    [NonSerialized]
    public static int selectionScreenResolutionInt;
    [NonSerialized]
    public static int selectionScreenResolutionSoundInt;
    [NonSerialized]
    public static int selectionDosInt;
    [NonSerialized]
    public static int selectionDosSoundInt;
    /// <summary>
    /// True while the player name is being edited. It swaps the name button for a text field and a
    /// confirm button, and leaving the main menu resets it to false, dropping the edit mode.
    /// </summary>
    public bool playerBoolean;
    public bool gameEasyBoolean;

    /// <summary>
    /// Instance defaults. Start sets most panel fields again from the screen size, so the values
    /// here matter mainly for fields Start leaves alone, such as MainWindowOffset at 20 and the
    /// WindowIdle and ticker guards at true.
    /// </summary>
    public MainMenu()
    {
        ScreenResolutionA = 800;
        ScreenResolutionB = 600;
        FullscreenEnabled = true;
        amSoundInt = true;
        MainOffset = 20;
        MainTarget = 10;
        MainWindowOffset = 20;
        SettingsOffset = 20;
        SettingsTarget = 25;
        CreditsTitle = string.Empty;
        WindowIdle = true;
        ReadyFlag = true;
        helpBoxText = string.Empty;
        trenText = string.Empty;
        tebText = string.Empty;
        textPohvala = string.Empty;
        infBoolean = true;
        infBooleanA = true;
        infText = new UnityScript.Lang.Array();
        progressA = new UnityScript.Lang.Array();
        progressB = new UnityScript.Lang.Array();
        progressC = new UnityScript.Lang.Array();
        // The achievement view starts on the locked bank until the first pass runs the lock test
        // for the selected cell.
        progressD = 1000;
        progressT = new UnityScript.Lang.Array();
        PrefabPaths = new UnityScript.Lang.Array();
    }

    /// <summary>
    /// Static defaults. A static constructor runs once per program run and not on later scene
    /// loads, so the option captions, the menu target of 250 and the menu title are set only on the
    /// first use of the class.
    /// </summary>
    static MainMenu()
    {
        nameA = string.Empty;
        nameB = string.Empty;
        VersionA = string.Empty;
        VersionB = string.Empty;
        MainWindowTarget = 250;
        BoxTitle = "Меню";
        mouse = 8f;
        alpha = 1;
        selectionOptionsStrings = new string[] { "настройки", "управление" };
        selectionEasyStrings = new string[] { "легко", "средне", "сложно" };
        selectionRecordsStrings = new string[] { "рекорды", "достижения", "статистика" };
        selectionRecordsEasyStrings = new string[] { "сложно", "средне", "легко" };
        selectionScreenResolutionStrings = new string[] { "4:3", "16:9", "16:10" };
        // Ten empty captions give the achievement grid ten clickable cells. The icons are drawn
        // over these cells separately, in the achievement section of OnGUI.
        selectionDosStrings = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        blablabla = 6;
    }

    /// <summary>
    /// Start runs before the first OnGUI pass. It loads the save, resets the per-visit state and
    /// parks each sliding panel at its off-screen start.
    /// </summary>
    public virtual void Start()
    {
        // The save must be read or created before OnGUI runs, because the first pass already
        // indexes SaveData.options, optionsInt, statistics, progress and the record arrays.
        if (System.IO.File.Exists("save.dob"))
            SaveData.ReadSave();
        else
            SaveData.CreateSave();
        UnityEngine.Screen.showCursor = false;
        // Random.Range with integer bounds excludes the maximum, so the index falls in 0 to length
        // - 1 of whatever PrefabPaths holds at this point.
        PrefabIndex = UnityEngine.Random.Range(0, PrefabPaths.length);
        @global.timeCheckF = 0;
        @global.activ = false;
        IsAnimated = @global.AnimAActive;
        MainTarget = 10;
        HighlightColor = new UnityEngine.Color(1, 1, 1, 1);
        globalCamera.activate = false;
        helpBoxN = 0;
        helpBoxActivate = false;
        easy4 = 300;
        widow = 0;
        records = 1;
        easyT1 = true;
        records = 0;
        ScreenResolutionA = 800;
        ScreenResolutionB = 600;
        FullscreenEnabled = true;
        ResolutionMenuOpen = false;
        // Twice the screen height puts y = 30 + offset below any visible row. These panels start
        // hidden, and because offset equals target they stay still until a window gives them a new
        // target.
        SettingsOffset = UnityEngine.Screen.height * 2;
        SettingsTarget = UnityEngine.Screen.height * 2;
        RecordsOffset = UnityEngine.Screen.height * 2;
        RecordsTarget = UnityEngine.Screen.height * 2;
        AchievementsOffset = UnityEngine.Screen.height * 2;
        AchievementsTarget = UnityEngine.Screen.height * 2;
        StatisticsOffset = UnityEngine.Screen.height * 2;
        StatisticsTarget = UnityEngine.Screen.height * 2;
        // The mode box starts hidden past the left edge and the player box past the right edge. On
        // the main menu OnGUI sets PlayerTarget to 0 on the first pass, so the player box slides
        // in right away.
        GameOffset = 0;
        GameTarget = 0;
        DifficultyOffset = UnityEngine.Screen.height * 2;
        DifficultyTarget = UnityEngine.Screen.height * 2;
        PlayerOffset = 400;
        PlayerTarget = 400;
        pointsAll = 0;
        loading = false;
        gameEasyBoolean = false;
    }

    public virtual void OnGUI()
    {
        // Prints the raw mouse position in screen pixels, counted from the bottom left. The
        // difficulty hover test below uses the same coordinate space.
        UnityEngine.GUI.Label(new UnityEngine.Rect(5, 95, 400, 100), string.Empty + UnityEngine.Input.mousePosition.x + " " + UnityEngine.Input.mousePosition.y);
        @event = UnityEngine.Event.current;
        UnityEngine.GUI.Label(new UnityEngine.Rect(5, UnityEngine.Screen.height / 2, 100, 100), string.Empty);
        // Window1 starts an easing step only when the previous step has finished, so calling it on
        // every GUI event adds no extra steps.
        Window1();
        UnityEngine.GUI.Label(new UnityEngine.Rect(1, 1, 100, 20), string.Empty);
        UnityEngine.GUI.Label(new UnityEngine.Rect(5, 5, 100, 20), string.Empty);
        // The box is anchored to the bottom edge and grows upward. Its top is Screen.height -
        // MainWindowOffset and its height is MainWindowOffset - 5, so on a 600 px screen with the
        // offset at 250 it spans y 350 to 595.
        UnityEngine.GUI.Box(new UnityEngine.Rect(5, UnityEngine.Screen.height - MainWindowOffset, 200, MainWindowOffset - 5), BoxTitle, boxStyle);
        audioSource = this.audio;
        easy3 = System.Convert.ToInt32(SaveData.optionsInt[1]) * 100;
        // In any window other than the main menu, this retracts the mode box and the player box
        // and ends a name edit in progress. On the main menu only the player box is brought in;
        // the mode box keeps the target that the Play button gave it.
        if (widows != 0)
        {
            GameTarget = 0;
            PlayerTarget = 400;
            playerBoolean = false;
        }
        else
        {
            PlayerTarget = 0;
        }
        UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width - 205 + PlayerOffset, 30, 200, 65), string.Empty, boxStyle);
        if (!playerBoolean)
        {
            // The name is shown as a button. Clicking it sets playerBoolean, and the edit field
            // below replaces the button in the same pass.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 195 + PlayerOffset, 40, 180, 45), string.Empty + SaveData.player, buttonStyle))
                playerBoolean = true;
        }
        if (playerBoolean)
        {
            // TextField returns the edited text and accepts at most 21 characters. SaveData.player
            // changes with each keystroke, but the save file is written only by the confirm button
            // or by a later write such as the one before a run.
            SaveData.player = UnityEngine.GUI.TextField(new UnityEngine.Rect(UnityEngine.Screen.width - 195 + PlayerOffset, 40, 180, 20), SaveData.player, 21, textFieldStyle);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 195 + PlayerOffset, 65, 180, 20), "готово", buttonStyle))
            {
                SaveData.WriteSave();
                playerBoolean = false;
            }
        }
        UnityEngine.GUI.Box(new UnityEngine.Rect(-400 + GameOffset, UnityEngine.Screen.height - MainWindowOffset - 155, 200, 145), "игра", boxStyle);
        // Both run-starting buttons set the mode flag, ask @global to change the segment mode and
        // set loading. The scene load itself happens at the end of this same pass.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(-390 + GameOffset, UnityEngine.Screen.height - MainWindowOffset - 130, 180, 30), "обычная", buttonStyle))
        {
            tren = false;
            @global.segmentsModeChange = true;
            loading = true;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(-390 + GameOffset, UnityEngine.Screen.height - MainWindowOffset - 90, 180, 30), "задания", buttonStyle))
        {
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(-390 + GameOffset, UnityEngine.Screen.height - MainWindowOffset - 50, 180, 30), "тренировочная", buttonStyle))
        {
            tren = true;
            @global.segmentsModeChange = true;
            loading = true;
        }
        // Hover test in mouse coordinates, where y counts up from the bottom. GUI rows H - M - 155
        // to H - M - 10 of the mode box become mouse y between M + 10 and M + 155, and x from 5 to
        // 420 covers both the mode box and the difficulty box beside it. With M = 250, the
        // difficulty box stays in while y is above 260 and below 405. It also needs GameOffset
        // exactly 405, so it waits for the mode box to finish sliding.
        if (!(UnityEngine.Input.mousePosition.x <= 5) && !(UnityEngine.Input.mousePosition.x >= 420) && !(UnityEngine.Input.mousePosition.y <= MainWindowOffset + 10) && !(UnityEngine.Input.mousePosition.y >= MainWindowOffset + 155) && GameOffset == 405)
            DifficultyTarget = UnityEngine.Screen.height - MainWindowOffset - 155;
        else
            DifficultyTarget = UnityEngine.Screen.height * 2;
        UnityEngine.GUI.Box(new UnityEngine.Rect(215, DifficultyOffset, 200, 115), "сложность", boxStyle);
        // optionsInt[1] stores difficulty as 1 to 3, while the grid uses 0 to 2, so the value is
        // shifted down here and back up after the grid. Reading it fresh on each pass keeps this
        // grid and the one in the settings panel in agreement.
        selectionEasyInt = System.Convert.ToInt32(SaveData.optionsInt[1]) - 1;
        selectionEasyInt = UnityEngine.GUI.SelectionGrid(new UnityEngine.Rect(225, DifficultyOffset + 20, 180, 85), selectionEasyInt, selectionEasyStrings, 1, selectionStyle);
        // The settings grid uses the same selectionEasySoundInt, so one change clicks once even
        // though two grids show it. Because the static starts at 0, a stored difficulty other than
        // the first clicks once on the first pass.
        if (selectionEasySoundInt != selectionEasyInt)
        {
            selectionEasySoundInt = selectionEasyInt;
            // Every click in this class uses options[2] as the volume scale, which is the sound
            // slider limited to 0 to 0.3. A slider at 0 silences them all.
            this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
        }
        SaveData.optionsInt[1] = selectionEasyInt + 1;
        // A window's controls run only when widows matches and the menu box has reached its
        // target. A button that switches window also changes MainWindowTarget, so the new window's
        // block, although it comes later in this pass, stays inactive until the slide ends.
        if (widows == 0 && MainWindowOffset == MainWindowTarget)
        {
            // Outside training, Play toggles the mode box between hidden (0) and shown (405). In
            // training the button below starts a run at once. Keypad Enter counts through GetKey,
            // which stays true while the key is held, so the action repeats on each pass until the
            // key is released.
            if (!tren)
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 225, 180, 50), "Играть", buttonStyle) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.KeypadEnter))
                {
                    this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                    if (GameTarget == 0)
                        GameTarget = 405;
                    else
                        GameTarget = 0;
                }
            if (tren)
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 225, 180, 50), "Тренироваться", buttonStyle) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.KeypadEnter))
                {
                    this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                    @global.segmentsModeChange = true;
                    loading = true;
                }
            // The full windows set MainWindowTarget to Screen.height - 30, so the menu box grows
            // to nearly the full screen height before the window's own controls appear.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 165, 180, 30), "Рекорды и достижения", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 1;
                MainWindowTarget = UnityEngine.Screen.height - 30;
                BoxTitle = "Результаты";
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 125, 180, 30), "Настройки и Помощь", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 2;
                MainWindowTarget = UnityEngine.Screen.height - 30;
                BoxTitle = "Настройки";
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 85, 180, 30), "Авторы", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 3;
                MainWindowTarget = UnityEngine.Screen.height - 30;
                BoxTitle = "Ссылки";
                CreditsTitle = "Авторы";
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Выход", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Application.Quit();
            }
            // Holding Tab on the settled main menu opens the command window, state 7, with a short
            // box of height 105.
            if (UnityEngine.Input.GetKey("tab"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 7;
                MainWindowTarget = 105;
                BoxTitle = "Ты уверен, что тебе сюда?";
            }
        }
        // Three panels share the area right of the menu column. The selected tab gets target 0 and
        // the other two are parked at twice the screen height, so one panel slides in while the
        // others slide out.
        if (widows == 1 && MainWindowOffset == MainWindowTarget)
        {
            records = UnityEngine.GUI.SelectionGrid(new UnityEngine.Rect(15, 55, 180, 100), records, selectionRecordsStrings, 1, selectionStyle);
            if (recordsSoundInt != records)
            {
                recordsSoundInt = records;
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
            if (records == 0)
            {
                RecordsTarget = 0;
                AchievementsTarget = UnityEngine.Screen.height * 2;
                StatisticsTarget = UnityEngine.Screen.height * 2;
            }
            if (records == 1)
            {
                AchievementsTarget = 0;
                RecordsTarget = UnityEngine.Screen.height * 2;
                StatisticsTarget = UnityEngine.Screen.height * 2;
            }
            if (records == 2)
            {
                StatisticsTarget = 0;
                RecordsTarget = UnityEngine.Screen.height * 2;
                AchievementsTarget = UnityEngine.Screen.height * 2;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Назад", buttonStyle) || UnityEngine.Input.GetKey("escape"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 0;
                MainWindowTarget = 250;
                BoxTitle = "Меню";
            }
        }
        // Any state other than 1 parks all three records panels. They are still drawn on each pass
        // below, just off screen.
        if (widows != 1)
        {
            RecordsTarget = UnityEngine.Screen.height * 2;
            AchievementsTarget = UnityEngine.Screen.height * 2;
            StatisticsTarget = UnityEngine.Screen.height * 2;
        }
        // The ranked table is drawn on every pass and is visible only when RecordsOffset is near
        // 0.
        UnityEngine.GUI.Box(new UnityEngine.Rect(210, 30 + RecordsOffset, 590, 260), string.Empty, boxStyle);
        selectionRecordsEasyInt = UnityEngine.GUI.SelectionGrid(new UnityEngine.Rect(230, 40 + RecordsOffset, 550, 30), selectionRecordsEasyInt, selectionRecordsEasyStrings, 3, selectionStyle);
        if (selectionRecordsEasySoundInt != selectionRecordsEasyInt)
        {
            selectionRecordsEasySoundInt = selectionRecordsEasyInt;
            this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
        }
        // The tab captions run hard, medium, easy, while difficulty is stored as 1 easy up to 3
        // hard, so tab 0 maps to column 3. The grid result is always 0 to 2, so easy4 is 1 to 3
        // before the labels read it, and the 300 from Start is replaced on the first pass.
        if (selectionRecordsEasyInt == 0)
            easy4 = 3;
        if (selectionRecordsEasyInt == 1)
            easy4 = 2;
        if (selectionRecordsEasyInt == 2)
            easy4 = 1;
        // Each row reads slot rank * 10 + easy4 in the parallel names, point and date arrays. Rank
        // 1 on hard reads slot 13 and rank 10 on easy reads slot 101, so the ten rows use slots 11
        // to 103.
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 80 + RecordsOffset, 20, 20), "1", style2);
        // The array elements are untyped objects, so this Label call is resolved at run time
        // through UnityRuntimeServices and not at compile time. The same form recurs wherever such
        // an element is passed.
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 80 + RecordsOffset, 200, 20), SaveData.names[10 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 80 + RecordsOffset, 50, 20), string.Empty + SaveData.point[10 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 80 + RecordsOffset, 80, 20), SaveData.date[10 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 100 + RecordsOffset, 20, 20), "2", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 100 + RecordsOffset, 200, 20), SaveData.names[20 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 100 + RecordsOffset, 50, 20), string.Empty + SaveData.point[20 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 100 + RecordsOffset, 80, 20), SaveData.date[20 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 120 + RecordsOffset, 20, 20), "3", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 120 + RecordsOffset, 200, 20), SaveData.names[30 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 120 + RecordsOffset, 50, 20), string.Empty + SaveData.point[30 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 120 + RecordsOffset, 80, 20), SaveData.date[30 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 140 + RecordsOffset, 20, 20), "4", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 140 + RecordsOffset, 200, 20), SaveData.names[40 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 140 + RecordsOffset, 50, 20), string.Empty + SaveData.point[40 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 140 + RecordsOffset, 80, 20), SaveData.date[40 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 160 + RecordsOffset, 20, 20), "5", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 160 + RecordsOffset, 200, 20), SaveData.names[50 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 160 + RecordsOffset, 50, 20), string.Empty + SaveData.point[50 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 160 + RecordsOffset, 80, 20), SaveData.date[50 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 180 + RecordsOffset, 20, 20), "6", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 180 + RecordsOffset, 200, 20), SaveData.names[60 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 180 + RecordsOffset, 50, 20), string.Empty + SaveData.point[60 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 180 + RecordsOffset, 80, 20), SaveData.date[60 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 200 + RecordsOffset, 20, 20), "7", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 200 + RecordsOffset, 200, 20), SaveData.names[70 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 200 + RecordsOffset, 50, 20), string.Empty + SaveData.point[70 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 200 + RecordsOffset, 80, 20), SaveData.date[70 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 220 + RecordsOffset, 20, 20), "8", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 220 + RecordsOffset, 200, 20), SaveData.names[80 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 220 + RecordsOffset, 50, 20), string.Empty + SaveData.point[80 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 220 + RecordsOffset, 80, 20), SaveData.date[80 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 240 + RecordsOffset, 20, 20), "9", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 240 + RecordsOffset, 200, 20), SaveData.names[90 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 240 + RecordsOffset, 50, 20), string.Empty + SaveData.point[90 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 240 + RecordsOffset, 80, 20), SaveData.date[90 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityEngine.GUI.Label(new UnityEngine.Rect(240, 260 + RecordsOffset, 20, 20), "10", style2);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(300, 260 + RecordsOffset, 200, 20), SaveData.names[100 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(580, 260 + RecordsOffset, 50, 20), string.Empty + SaveData.point[100 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(700, 260 + RecordsOffset, 80, 20), SaveData.date[100 + easy4], style2 }, typeof(UnityEngine.MonoBehaviour));
        // The achievement grid has ten empty cells in three columns. Icons are drawn over the
        // cells in rows at y 65, 130, 195 and 260 and columns at x 220, 285 and 350. Each icon's
        // lock test is repeated for the selected cell so that progressD matches it.
        UnityEngine.GUI.Box(new UnityEngine.Rect(210, 30 + AchievementsOffset, 200, 290), "достижения", boxStyle);
        UnityEngine.GUI.Box(new UnityEngine.Rect(415, 30 + AchievementsOffset, 385, 260), "описание достижения", boxStyle);
        selectionDosInt = UnityEngine.GUI.SelectionGrid(new UnityEngine.Rect(215, 60 + AchievementsOffset, 190, 255), selectionDosInt, selectionDosStrings, 3, selectionStyle2);
        if (selectionDosSoundInt != selectionDosInt)
        {
            selectionDosSoundInt = selectionDosInt;
            this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
        }
        UnityEngine.Rect curA = new UnityEngine.Rect(535, 50 + AchievementsOffset, 140, 140);
        // The texture, banner and condition here are read with progressD as the checks below left
        // it on the previous pass; those checks then set it for the cell now selected.
        object curU = progressT[selectionDosInt + progressD];
        // Table entries are untyped, so a value that is not already a texture is coerced to
        // Texture before the cast. The lookup is selection + progressD, so cell 3 when unlocked
        // reads slot 2003.
        if (!(curU is UnityEngine.Texture))
            curU = Boo.Lang.Runtime.RuntimeServices.Coerce(curU, typeof(UnityEngine.Texture));
        UnityEngine.GUI.DrawTexture(curA, (UnityEngine.Texture)curU);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(415, 200 + AchievementsOffset, 385, 20), string.Empty + progressA[progressD], style2 }, typeof(UnityEngine.MonoBehaviour));
        // The name uses the selection alone, because progressB holds one name for each
        // achievement, shared by both lock states.
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(415, 230 + AchievementsOffset, 385, 20), "Наименование: " + progressB[selectionDosInt], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(415, 260 + AchievementsOffset, 385, 20), "Условие: " + progressC[selectionDosInt + progressD], style2 }, typeof(UnityEngine.MonoBehaviour));
        // The first five achievements compare total points in statistics[1] with 500, 2500, 10000,
        // 30000 and 100000. With 3000 points the first two show unlocked and the other three
        // locked.
        if (System.Convert.ToInt32(SaveData.statistics[1]) < 500)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 65 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture1a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 65 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture1);
        if (selectionDosInt == 0)
            if (System.Convert.ToInt32(SaveData.statistics[1]) < 500)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.statistics[1]) < 2500)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(285, 65 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture2a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(285, 65 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture2);
        if (selectionDosInt == 1)
            if (System.Convert.ToInt32(SaveData.statistics[1]) < 2500)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.statistics[1]) < 10000)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 65 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture3a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 65 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture3);
        if (selectionDosInt == 2)
            if (System.Convert.ToInt32(SaveData.statistics[1]) < 10000)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.statistics[1]) < 30000)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 130 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture4a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 130 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture4);
        if (selectionDosInt == 3)
            if (System.Convert.ToInt32(SaveData.statistics[1]) < 30000)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.statistics[1]) < 100000)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(285, 130 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture5a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(285, 130 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture5);
        if (selectionDosInt == 4)
            if (System.Convert.ToInt32(SaveData.statistics[1]) < 100000)
                progressD = 1000;
            else
                progressD = 2000;
        // The sixth compares total distance in statistics[2] with 35000. The statistics panel
        // shows this total in metres.
        if (System.Convert.ToInt32(SaveData.statistics[2]) < 35000)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 130 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture6a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 130 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture6);
        if (selectionDosInt == 5)
            if (System.Convert.ToInt32(SaveData.statistics[2]) < 35000)
                progressD = 1000;
            else
                progressD = 2000;
        // The last four read flags in progress[1], [2], [4] and [6], and any non-zero value
        // unlocks. The results tally sets [1] for a run over 1000 m, [4] from the end-reason
        // history and [6] after five timeouts in a row.
        if (System.Convert.ToInt32(SaveData.progress[1]) == 0)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 195 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture7a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 195 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture7);
        if (selectionDosInt == 6)
            if (System.Convert.ToInt32(SaveData.progress[1]) == 0)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.progress[2]) == 0)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(285, 195 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture8a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(285, 195 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture8);
        if (selectionDosInt == 7)
            if (System.Convert.ToInt32(SaveData.progress[2]) == 0)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.progress[4]) == 0)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 195 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture9a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 195 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture9);
        if (selectionDosInt == 8)
            if (System.Convert.ToInt32(SaveData.progress[4]) == 0)
                progressD = 1000;
            else
                progressD = 2000;
        if (System.Convert.ToInt32(SaveData.progress[6]) == 0)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 260 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture10a);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(220, 260 + AchievementsOffset, 50, 50), (UnityEngine.Texture)dosTexture10);
        if (selectionDosInt == 9)
            if (System.Convert.ToInt32(SaveData.progress[6]) == 0)
                progressD = 1000;
            else
                progressD = 2000;
        // Shows the stored totals statistics[1] to [7] as they are. The results tally below adds
        // to the first three: points, distance and run count.
        UnityEngine.GUI.Box(new UnityEngine.Rect(210, 30 + StatisticsOffset, 590, 440), string.Empty, boxStyle);
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 40 + StatisticsOffset, 570, 30), "Всего набрано очков - " + SaveData.statistics[1], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 60 + StatisticsOffset, 570, 30), "Всего пройденно расстояния - " + SaveData.statistics[2] + "м", style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 80 + StatisticsOffset, 570, 30), "Всего забегов - " + SaveData.statistics[3], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 100 + StatisticsOffset, 570, 30), "Собрано бонусов - " + SaveData.statistics[4], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 120 + StatisticsOffset, 570, 30), "Пройдено чекпоинтов - " + SaveData.statistics[5], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 140 + StatisticsOffset, 570, 30), "Пройдено спецсегментов - " + SaveData.statistics[6], style2 }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(220, 160 + StatisticsOffset, 570, 30), "Cпецсегментов не пройдено - " + SaveData.statistics[7], style2 }, typeof(UnityEngine.MonoBehaviour));
        if (widows == 2 && MainWindowOffset == MainWindowTarget)
        {
            MainWindowTarget = UnityEngine.Screen.height - 30;
            selectionOptionsInt = UnityEngine.GUI.SelectionGrid(new UnityEngine.Rect(15, 55, 180, 65), selectionOptionsInt, selectionOptionsStrings, 1, selectionStyle);
            if (selectionOptionsSoundInt != selectionOptionsInt)
            {
                selectionOptionsSoundInt = selectionOptionsInt;
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
            // Tab 0 brings the settings panel in. No other tab changes SettingsTarget inside this
            // block.
            if (selectionOptionsInt == 0)
                SettingsTarget = 0;
            // Leaving settings writes the save file and flushes PlayerPrefs, so slider, toggle and
            // difficulty changes reach disk here. Escape works through GetKey, so it is checked on
            // each pass.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Назад", buttonStyle) || UnityEngine.Input.GetKey("escape"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                SaveData.WriteSave();
                widows = 0;
                MainWindowTarget = 250;
                BoxTitle = "Меню";
                UnityEngine.PlayerPrefs.Save();
            }
        }
        // Any state other than 2 parks the settings panel. It is still drawn, just off screen.
        if (widows != 2)
            SettingsTarget = UnityEngine.Screen.height * 2;
        UnityEngine.GUI.Box(new UnityEngine.Rect(210, 30 + SettingsOffset, 570, 160), "Настройки", boxStyle);
        if (ResolutionMenuOpen)
        {
            // The resolution list opens below the settings panel in three columns by aspect ratio.
            // Each button applies its size with the current fullscreen flag and closes the list.
            UnityEngine.GUI.Box(new UnityEngine.Rect(210, 195 + SettingsOffset, 570, 255), "разрешение экрана", boxStyle);
            // The fullscreen toggle writes optionsBoolean[2], and SetResolution below takes it
            // through FullscreenEnabled.
            SaveData.optionsBoolean[2] = UnityEngine.GUI.Toggle(new UnityEngine.Rect(590, 420 + SettingsOffset, 180, 20), (bool)SaveData.optionsBoolean[2], "На весь экран", toggleStyle);
            FullscreenEnabled = (bool)SaveData.optionsBoolean[2];
            if (amSoundInt != (bool)SaveData.optionsBoolean[2])
            {
                amSoundInt = (bool)SaveData.optionsBoolean[2];
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
            UnityEngine.GUI.Label(new UnityEngine.Rect(220, 225 + SettingsOffset, 180, 30), "4x3", style3);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 245 + SettingsOffset, 180, 20), "800x600", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                // Screen.SetResolution takes effect after the current frame, so the Screen.width
                // and Screen.height used for layout change only on a later pass.
                UnityEngine.Screen.SetResolution(800, 600, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 270 + SettingsOffset, 180, 20), "1024x768", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1024, 768, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 295 + SettingsOffset, 180, 20), "1152x864", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1152, 864, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 320 + SettingsOffset, 180, 20), "1280x960", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1280, 960, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 345 + SettingsOffset, 180, 20), "1400x1050", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1400, 1050, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 370 + SettingsOffset, 180, 20), "1440x1080", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1440, 1080, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 395 + SettingsOffset, 180, 20), "1600x1200", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1600, 1200, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 420 + SettingsOffset, 180, 20), "2048x1536", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(2048, 1536, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            UnityEngine.GUI.Label(new UnityEngine.Rect(405, 225 + SettingsOffset, 180, 30), "16x9", style3);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(405, 245 + SettingsOffset, 180, 20), "854x480", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(854, 480, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(405, 270 + SettingsOffset, 180, 20), "1024x576", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1024, 576, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(405, 295 + SettingsOffset, 180, 20), "1280x720", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1280, 720, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(405, 320 + SettingsOffset, 180, 20), "1366x768", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1366, 768, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(405, 345 + SettingsOffset, 180, 20), "1920x1080", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1920, 1080, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(405, 370 + SettingsOffset, 180, 20), "2560x1440", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(2560, 1440, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            UnityEngine.GUI.Label(new UnityEngine.Rect(590, 225 + SettingsOffset, 180, 30), "16x10", style3);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(590, 245 + SettingsOffset, 180, 20), "1280x800", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1280, 800, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(590, 270 + SettingsOffset, 180, 20), "1440x900", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1440, 900, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(590, 295 + SettingsOffset, 180, 20), "1680x1050", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1680, 1050, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(590, 320 + SettingsOffset, 180, 20), "1920x1200", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(1920, 1200, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(590, 345 + SettingsOffset, 180, 20), "2560x1600", buttonStyle))
            {
                RandomSlot = UnityEngine.Random.Range(0, 6);
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Screen.SetResolution(2560, 1600, FullscreenEnabled);
                ResolutionMenuOpen = false;
            }
        }
        // Flips ResolutionMenuOpen. The list is drawn earlier in OnGUI, so it appears or
        // disappears on the next pass.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(220, 70 + SettingsOffset, 180, 30), "разрешение экрана", buttonStyle))
        {
            this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            if (ResolutionMenuOpen)
                ResolutionMenuOpen = false;
            else
                ResolutionMenuOpen = true;
        }
        // Shadows are stored in optionsBoolean[1] and written straight back from the toggle.
        // shadowSoundInt only tracks the value for the click.
        SaveData.optionsBoolean[1] = UnityEngine.GUI.Toggle(new UnityEngine.Rect(220, 110 + SettingsOffset, 180, 20), (bool)SaveData.optionsBoolean[1], "тени (снижает FPS)", toggleStyle);
        if (shadowSoundInt != (bool)SaveData.optionsBoolean[1])
        {
            shadowSoundInt = (bool)SaveData.optionsBoolean[1];
            this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
        }
        UnityEngine.GUI.Label(new UnityEngine.Rect(220, 140 + SettingsOffset, 180, 30), "Чувствительность мыши", style3);
        // The sliders write straight into SaveData.options: [3] mouse sensitivity from 3 to 16,
        // [1] music from 0 to 0.1 and [2] sound from 0 to 0.3. The sound value also scales each
        // click played by this class.
        SaveData.options[3] = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(220, 160 + SettingsOffset, 180, 30), System.Convert.ToSingle(SaveData.options[3]), 3, 16, sliderStyle, toggleAStyle);
        UnityEngine.GUI.Label(new UnityEngine.Rect(405, 60 + SettingsOffset, 180, 30), "музыка", style3);
        SaveData.options[1] = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(405, 80 + SettingsOffset, 180, 30), System.Convert.ToSingle(SaveData.options[1]), 0, 0.1F, sliderStyle, toggleAStyle);
        UnityEngine.GUI.Label(new UnityEngine.Rect(405, 105 + SettingsOffset, 180, 30), "звуки", style3);
        SaveData.options[2] = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(405, 125 + SettingsOffset, 180, 30), System.Convert.ToSingle(SaveData.options[2]), 0, 0.3F, sliderStyle, toggleAStyle);
        UnityEngine.GUI.Label(new UnityEngine.Rect(590, 60 + SettingsOffset, 180, 30), "сложность", style3);
        // Second difficulty grid, inside the settings panel. It repeats the shift from 1–3 to 0–2
        // on optionsInt[1] and writes the value back, so a change in either grid shows in the
        // other on the next pass.
        selectionEasyInt = System.Convert.ToInt32(SaveData.optionsInt[1]) - 1;
        selectionEasyInt = UnityEngine.GUI.SelectionGrid(new UnityEngine.Rect(590, 80 + SettingsOffset, 180, 85), selectionEasyInt, selectionEasyStrings, 1, selectionStyle);
        if (selectionEasySoundInt != selectionEasyInt)
        {
            selectionEasySoundInt = selectionEasyInt;
            this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
        }
        SaveData.optionsInt[1] = selectionEasyInt + 1;
        // Credits centre the image in the area right of the 210 px menu column, at x = (W - 210) /
        // 2 - 50 + 210. With W = 800 the 100 px image spans x 455 to 555, centred at 505.
        if (widows == 3 && MainWindowOffset == MainWindowTarget)
        {
            UnityEngine.GUI.Box(new UnityEngine.Rect(215, 30, UnityEngine.Screen.width - 220, 220), "авторы", boxStyle);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((UnityEngine.Screen.width - 210) / 2 - 50 + 210, 50, 100, 100), (UnityEngine.Texture)image1);
            UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width - 210) / 2 - 90, 160, 600, 20), "Идея и создание - drasalio.", style2);
            UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width - 210) / 2 - 90, 190, 600, 20), "Огромное спасибо сообществу GCC за помощь.", style2);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - 60, 220, 50, 20), "v1.00", style2);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Назад", buttonStyle) || UnityEngine.Input.GetKey("escape"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 0;
                MainWindowTarget = 250;
                BoxTitle = "Меню";
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, 55, 180, 30), "Блог drasalio", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Application.OpenURL("http://drasalio.example/");
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, 95, 180, 30), "скачать свежую версию", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                UnityEngine.Application.OpenURL("http://drasalio.example/p/white-track_26.html");
            }
        }
        // Command window. The text field feeds Commands on each pass, so a command acts as soon as
        // the typed text matches it, and again on each pass while the text still matches.
        if (widows == 7 && MainWindowOffset == MainWindowTarget)
        {
            password = UnityEngine.GUI.TextField(new UnityEngine.Rect(15, UnityEngine.Screen.height - 75, 180, 20), password, 21, textFieldStyle);
            Commands();
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Назад", buttonStyle) || UnityEngine.Input.GetKey("escape"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 0;
                MainWindowTarget = 235;
                BoxTitle = "Меню";
            }
        }
        // Clearing the text outside state 7 means the command window always opens with an empty
        // field.
        if (widows != 7)
            password = string.Empty;
        if (widows == 4 && MainWindowOffset == MainWindowTarget)
        {
            // The tally runs only while SaveRequested is set and clears it at the end. The totals
            // therefore grow once per request, even though this block is drawn on every pass.
            if (SaveRequested)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.height, 0, UnityEngine.Screen.height * 2, UnityEngine.Screen.height), (UnityEngine.Texture)loadingImage);
                points = @global.points;
                distance = @global.distance;
                // Total = points + pointsB1 + pointsB2. For example, 420 + 30 + 50 stores 500.
                pointsAll = points + pointsB1 + pointsB2;
                // The run goes to slot 110 + difficulty, that is 111 to 113, past the ranked rows
                // at 11 to 103, with the player name and date in the parallel arrays.
                SaveData.point[110 + System.Convert.ToInt32(SaveData.optionsInt[1])] = pointsAll;
                SaveData.names[110 + System.Convert.ToInt32(SaveData.optionsInt[1])] = SaveData.player;
                // In a custom .NET format string, / stands for the current culture's date
                // separator, so the stored text depends on the system's regional settings.
                SaveData.date[110 + System.Convert.ToInt32(SaveData.optionsInt[1])] = System.DateTime.Now.ToString("dd/MM/yyyy");
                // Running totals: [1] grows by the run's points without the bonuses, [2] by its
                // distance and [3] by one run.
                SaveData.statistics[1] = System.Convert.ToInt32(SaveData.statistics[1]) + points;
                SaveData.statistics[2] = System.Convert.ToInt32(SaveData.statistics[2]) + distance;
                SaveData.statistics[3] = System.Convert.ToInt32(SaveData.statistics[3]) + 1;
                // More than 1000 in a single run unlocks the progress[1] achievement. This code
                // only ever sets the flag to 1.
                if (distance > 1000)
                    SaveData.progress[1] = 1;
                // Reasons 1, 3 and 5 reset the timeout streak in progress[5] and reason 2 extends
                // it. Reason 4 changes neither the streak nor the history.
                if (FailReason == 1)
                {
                    easy2 = "падение с тропы";
                    SaveData.progress[5] = 0;
                    // The history keeps its last three digits and appends the new reason. Starting
                    // from 0, reasons 1, 2, 3 and 5 give 1, 12, 123 and 1235, and a further 2
                    // gives 2352.
                    SaveData.progress[3] = (System.Convert.ToInt32(SaveData.progress[3]) % 1000) * 10;
                    SaveData.progress[3] = System.Convert.ToInt32(SaveData.progress[3]) + FailReason;
                }
                if (FailReason == 2)
                {
                    easy2 = "время вышло";
                    SaveData.progress[5] = System.Convert.ToInt32(SaveData.progress[5]) + 1;
                    SaveData.progress[3] = (System.Convert.ToInt32(SaveData.progress[3]) % 1000) * 10;
                    SaveData.progress[3] = System.Convert.ToInt32(SaveData.progress[3]) + FailReason;
                }
                if (FailReason == 3)
                {
                    easy2 = "касание чёрного блока";
                    SaveData.progress[5] = 0;
                    SaveData.progress[3] = (System.Convert.ToInt32(SaveData.progress[3]) % 1000) * 10;
                    SaveData.progress[3] = System.Convert.ToInt32(SaveData.progress[3]) + FailReason;
                }
                if (FailReason == 4)
                    easy2 = "принудительный выход в меню";
                if (FailReason == 5)
                {
                    easy2 = "попадание в вентилятор";
                    SaveData.progress[5] = 0;
                    SaveData.progress[3] = (System.Convert.ToInt32(SaveData.progress[3]) % 1000) * 10;
                    SaveData.progress[3] = System.Convert.ToInt32(SaveData.progress[3]) + FailReason;
                }
                // The achievement unlocks when the four-digit history holds each counted reason (1,
                // 2, 3 and 5), so the last four runs ended in all four ways.
                string history = string.Empty + SaveData.progress[3];
                if (history.Contains("1") && history.Contains("2") && history.Contains("3") && history.Contains("5"))
                    SaveData.progress[4] = 1;
                // Needs 5 consecutive timeouts in a row.
                if (System.Convert.ToInt32(SaveData.progress[5]) > 4)
                    SaveData.progress[6] = 1;
                // Praise by points. A total of 0 shows the run number from statistics[3], already
                // increased above. The bands 1–50, 51–150, 151–300, 301–600, 601–1200, 1201–2400
                // and above 2400 each pick a phrase. A negative total matches none and keeps the
                // previous text.
                if (points == 0)
                    textPohvala = "ошибка №" + SaveData.statistics[3];
                if (points > 0 && points < 51)
                    textPohvala = "неплохая попытка";
                if (points > 50 && points < 151)
                    textPohvala = "слабовато";
                if (points > 150 && points < 301)
                    textPohvala = "удовлетворительно";
                if (points > 300 && points < 601)
                    textPohvala = "хорошо";
                if (points > 600 && points < 1201)
                    textPohvala = "отлично";
                if (points > 1200 && points < 2401)
                    textPohvala = "великолепно";
                if (points > 2400)
                    textPohvala = "мастер";
                if (System.Convert.ToInt32(SaveData.optionsInt[1]) == 1)
                    easy1 = "легко";
                if (System.Convert.ToInt32(SaveData.optionsInt[1]) == 2)
                    easy1 = "средне";
                if (System.Convert.ToInt32(SaveData.optionsInt[1]) == 3)
                    easy1 = "сложно";
                // Writing here stores the new totals, the record slot and the achievement flags
                // together, before the flag is cleared.
                SaveData.WriteSave();
                SaveRequested = false;
            }
            if (tren)
                trenText = "тренировочный (без сохранения данных)";
            else
                trenText = "стандартный";
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 250, UnityEngine.Screen.height / 2 - 265, 500, 350), CreditsTitle, boxStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(10, UnityEngine.Screen.height / 2 - 260, UnityEngine.Screen.width - 20, 50), string.Empty + textPohvala, style4);
            UnityEngine.GUI.Label(new UnityEngine.Rect(10, UnityEngine.Screen.height / 2 - 200, UnityEngine.Screen.width - 20, 50), "итоги " + SaveData.player, style3);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 180, 400, 30), "Причина :", style);
            UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2 - 180, 400, 30), " " + easy2, style1 }, typeof(UnityEngine.MonoBehaviour));
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 160, 400, 30), "Сложность :", style);
            UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2 - 160, 400, 30), " " + easy1, style1 }, typeof(UnityEngine.MonoBehaviour));
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 140, 400, 30), "Режим :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2 - 140, 400, 30), " " + trenText, style1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 120, 400, 30), "Пройденное расстояние :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2 - 120, 400, 30), " " + distance + "м", style1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 100, 400, 30), "Затраченное время :", style);
            // Minutes and seconds from @global are joined with a colon and no padding, so 1 and 5
            // show as 1:5.
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2 - 100, 400, 30), " " + @global.timeM + ":" + @global.timeS, style1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 80, 400, 30), "Очки :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 80, 400, 30), "набрано :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 100, UnityEngine.Screen.height / 2 - 80, 400, 30), " " + points, style1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 60, 400, 30), "за скорость :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 100, UnityEngine.Screen.height / 2 - 60, 400, 30), " +" + pointsB1, style1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 40, 400, 30), "за пустой счётчик :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 100, UnityEngine.Screen.height / 2 - 40, 400, 30), " +" + pointsB2, style1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 400, UnityEngine.Screen.height / 2 - 20, 400, 30), "Итого :", style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2 - 20, 400, 30), " " + pointsAll, style1);
            // Repeat starts a new run with the current tren flag and difficulty. Keypad Enter also
            // triggers it for as long as the key is held.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 110, UnityEngine.Screen.height / 2 + 45, 180, 30), "Повторить", buttonStyle) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.KeypadEnter))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                @global.segmentsModeChange = true;
                if (IsAnimated)
                    loading = true;
                else
                    loading = true;
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Меню", buttonStyle) || UnityEngine.Input.GetKey("escape"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                widows = 0;
                MainWindowTarget = 250;
                BoxTitle = "Меню";
            }
        }
        // Intro pages 101 to 112 offer a skip that returns to the menu and flushes PlayerPrefs.
        // This test comes before the state 100 block, so on the pass where 100 moves to 101 the
        // skip button first appears on the next pass.
        if (widows > 100 && widows < 113)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, UnityEngine.Screen.height - 45, 180, 30), "Пропустить", buttonStyle) || UnityEngine.Input.GetKey("escape"))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                option = 0;
                widows = 0;
                MainWindowTarget = 235;
                BoxTitle = "Меню";
                UnityEngine.PlayerPrefs.Save();
            }
        // State 100 deletes all PlayerPrefs keys, writes the version key and moves to 101 at once.
        // The wipe therefore runs a single time, and page 101 is drawn in the same pass.
        if (widows == 100)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.height, 0, UnityEngine.Screen.height * 2, UnityEngine.Screen.height), (UnityEngine.Texture)loadingImage);
            UnityEngine.PlayerPrefs.DeleteAll();
            UnityEngine.PlayerPrefs.SetString("version", "alpha");
            widows = 101;
        }
        if (widows == 101)
        {
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 250, UnityEngine.Screen.height / 2 - 150, 500, 300), string.Empty, boxStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 245, UnityEngine.Screen.height / 2 - 145, 490, 290), "Добро пожаловать в научно-исследовательскую корпорацию White track. White track - корпорация, предназначенная для создания идеального ИИ (искусственного интелекта). Наши программы и чипы используются во всём мире и уже преодолели планку 78% от всей продукции этого типа. Сообщите нам ваш позывной:", style2);
            CallSign = UnityEngine.GUI.TextField(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 190, UnityEngine.Screen.height / 2 + 100, 180, 30), CallSign, 21, textFieldStyle);
            // The call sign is written to PlayerPrefs on each pass, so the stored value follows
            // the text field as it is typed.
            UnityEngine.PlayerPrefs.SetString("pozivnoy", CallSign);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 10, UnityEngine.Screen.height / 2 + 100, 180, 30), "Далее", buttonStyle))
            {
                widows = 102;
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
        }
        if (widows == 102)
        {
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 250, UnityEngine.Screen.height / 2 - 150, 500, 300), string.Empty, boxStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 245, UnityEngine.Screen.height / 2 - 145, 490, 290), "Теперь, " + CallSign + ", вы оффициально зачислены в сотрудники корпорации White track. После некоторых уточнений вы сможете приступить к выполнению тестов. Наши тесты безопасны для вашего физического здоровья, в отличае от тестов корпорации Aperture Science.", style2);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 90, UnityEngine.Screen.height / 2 + 100, 180, 30), "Далее", buttonStyle))
            {
                widows = 103;
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
        }
        if (widows == 103)
        {
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 250, UnityEngine.Screen.height / 2 - 150, 500, 300), string.Empty, boxStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 245, UnityEngine.Screen.height / 2 - 145, 490, 290), "В наших тестах вам предстоит дистанционно управлять роботом-андроидом RAZ03v714. Результаты ваших забегов будут записаны и исследованы.", style2);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 90, UnityEngine.Screen.height / 2 + 100, 180, 30), "Далее", buttonStyle))
            {
                widows = 104;
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
        }
        if (widows == 104)
        {
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 250, UnityEngine.Screen.height / 2 - 150, 500, 300), string.Empty, boxStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 245, UnityEngine.Screen.height / 2 - 145, 490, 290), "К сожалению, связь с андроидом не идеальна из-за сложности самого андроида и особенностей камеры испытаний. Это и ещё некоторые детали вызывают помехи и колебания изображения.", style2);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 90, UnityEngine.Screen.height / 2 + 100, 180, 30), "Далее", buttonStyle))
            {
                widows = 105;
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
            }
        }
        if (widows == 105)
        {
            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 250, UnityEngine.Screen.height / 2 - 150, 500, 300), string.Empty, boxStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 245, UnityEngine.Screen.height / 2 - 145, 490, 290), "Как вы желаете пройти вводный курс?", style2);
            // Choosing the menu leaves the intro with option 0 and the menu-box target of 235.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 190, UnityEngine.Screen.height / 2 + 100, 180, 30), "Меню", buttonStyle))
            {
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
                option = 0;
                widows = 0;
                MainWindowTarget = 235;
                BoxTitle = "Меню";
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 10, UnityEngine.Screen.height / 2 + 100, 180, 30), "Подробное обучение", buttonStyle))
                this.audio.PlayOneShot(sound1, System.Convert.ToSingle(SaveData.options[2]));
        }
        // Tip ticker: a 1600 px wide label drawn at Screen.width + 10 + InfoScrollX, so it enters
        // from the right edge as InfTextA lowers InfoScrollX.
        UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[] { new UnityEngine.Rect(UnityEngine.Screen.width + 10 + InfoScrollX, 5, 1600, 20), string.Empty + infText[InfoIndex], style1 }, typeof(UnityEngine.MonoBehaviour));
        // When the timer runs out, a random tip is chosen and the scroll restarts. Random.Range
        // with integers excludes the top, so the index is 0 to infText.length - 1.
        if (infTime < 1)
        {
            InfoIndex = UnityEngine.Random.Range(0, infText.length);
            InfoScrollX = 0;
            infTime = 40;
        }
        // Each coroutine is started only while its guard flag is true, and it clears the flag
        // first. However many GUI events arrive in a frame, at most one copy of each is waiting.
        if (infTime > 0)
        {
            if (infBoolean)
                StartCoroutine_Auto(InfText());
            if (infBooleanA)
                StartCoroutine_Auto(InfTextA());
        }
        // Software cursor: GUI y counts down from the top, so the mouse y is flipped to
        // Screen.height - y. Start hides the system cursor.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Input.mousePosition.x, UnityEngine.Screen.height - UnityEngine.Input.mousePosition.y, 20, 30), (UnityEngine.Texture)cursor);
        // Load runs after everything else is drawn, so the loading image shows on top. The save is
        // written first, as the run rereads it.
        if (loading)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.height, 0, UnityEngine.Screen.height * 2, UnityEngine.Screen.height), (UnityEngine.Texture)loadingImage);
            SaveData.WriteSave();
            UnityEngine.Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Lowers infTime by one per second. The guard is cleared before the wait and set again after
    /// it, so OnGUI restarts the coroutine once the second has passed.
    /// </summary>
    public virtual IEnumerator InfText()
    {
        infBoolean = false;
        yield return new UnityEngine.WaitForSeconds(1);
        infTime--;
        infBoolean = true;
    }

    /// <summary>
    /// Moves the ticker one pixel left per step. WaitForSeconds(0.01) resumes no earlier than the
    /// next frame, so the speed is at most one pixel per frame, about 60 px a second at 60 frames
    /// per second.
    /// </summary>
    public virtual IEnumerator InfTextA()
    {
        infBooleanA = false;
        yield return new UnityEngine.WaitForSeconds(0.01F);
        InfoScrollX--;
        infBooleanA = true;
    }

    /// <summary>
    /// Checks the command text on each pass of state 7. One command deletes all PlayerPrefs keys,
    /// and the other jumps to the first intro page. SaveData is not called from here.
    /// </summary>
    public virtual void Commands()
    {
        if (password == "deleteallsave")
            UnityEngine.PlayerPrefs.DeleteAll();
        if (password == "startwindow")
            widows = 101;
    }

    /// <summary>
    /// Starts one easing step when the previous step has finished. The local flag makes this test
    /// the same as checking that WindowIdle is true.
    /// </summary>
    public virtual void Window1()
    {
        bool idle = true;
        if (WindowIdle == idle)
            StartCoroutine_Auto(Window11());
    }

    /// <summary>
    /// One easing step for all eight panel offsets. Each offset moves a tenth of its remaining
    /// distance plus one pixel, in integer arithmetic, and snaps to its target once within
    /// Screen.height / 100. A step never exceeds the remaining distance, so offsets end exactly on
    /// their targets, as OnGUI's equality checks need. For example, 20 toward 250 goes 44, 65, 84
    /// and onward, then snaps within 6 px on a 600 px screen.
    /// </summary>
    public virtual IEnumerator Window11()
    {
        WindowIdle = false;
        // The two tests for each pair run one after the other. After the first move the offset is
        // at or below its target, so the second test cannot also move it in the same step.
        if (MainWindowOffset < MainWindowTarget)
            if (MainWindowOffset > MainWindowTarget - UnityEngine.Screen.height / 100)
                MainWindowOffset = MainWindowTarget;
            else
                MainWindowOffset += ((MainWindowTarget - MainWindowOffset) / 10 + 1);
        if (MainWindowOffset > MainWindowTarget)
            if (MainWindowOffset < MainWindowTarget + UnityEngine.Screen.height / 100)
                MainWindowOffset = MainWindowTarget;
            else
                MainWindowOffset -= ((MainWindowOffset - MainWindowTarget) / 10 + 1);
        if (SettingsOffset < SettingsTarget)
            if (SettingsOffset > SettingsTarget - UnityEngine.Screen.height / 100)
                SettingsOffset = SettingsTarget;
            else
                SettingsOffset += ((SettingsTarget - SettingsOffset) / 10 + 1);
        if (SettingsOffset > SettingsTarget)
            if (SettingsOffset < SettingsTarget + UnityEngine.Screen.height / 100)
                SettingsOffset = SettingsTarget;
            else
                SettingsOffset -= ((SettingsOffset - SettingsTarget) / 10 + 1);
        if (RecordsOffset < RecordsTarget)
            if (RecordsOffset > RecordsTarget - UnityEngine.Screen.height / 100)
                RecordsOffset = RecordsTarget;
            else
                RecordsOffset += ((RecordsTarget - RecordsOffset) / 10 + 1);
        if (RecordsOffset > RecordsTarget)
            if (RecordsOffset < RecordsTarget + UnityEngine.Screen.height / 100)
                RecordsOffset = RecordsTarget;
            else
                RecordsOffset -= ((RecordsOffset - RecordsTarget) / 10 + 1);
        if (AchievementsOffset < AchievementsTarget)
            if (AchievementsOffset > AchievementsTarget - UnityEngine.Screen.height / 100)
                AchievementsOffset = AchievementsTarget;
            else
                AchievementsOffset += ((AchievementsTarget - AchievementsOffset) / 10 + 1);
        if (AchievementsOffset > AchievementsTarget)
            if (AchievementsOffset < AchievementsTarget + UnityEngine.Screen.height / 100)
                AchievementsOffset = AchievementsTarget;
            else
                AchievementsOffset -= ((AchievementsOffset - AchievementsTarget) / 10 + 1);
        if (StatisticsOffset < StatisticsTarget)
            if (StatisticsOffset > StatisticsTarget - UnityEngine.Screen.height / 100)
                StatisticsOffset = StatisticsTarget;
            else
                StatisticsOffset += ((StatisticsTarget - StatisticsOffset) / 10 + 1);
        if (StatisticsOffset > StatisticsTarget)
            if (StatisticsOffset < StatisticsTarget + UnityEngine.Screen.height / 100)
                StatisticsOffset = StatisticsTarget;
            else
                StatisticsOffset -= ((StatisticsOffset - StatisticsTarget) / 10 + 1);
        if (GameOffset < GameTarget)
            if (GameOffset > GameTarget - UnityEngine.Screen.height / 100)
                GameOffset = GameTarget;
            else
                GameOffset += ((GameTarget - GameOffset) / 10 + 1);
        if (GameOffset > GameTarget)
            if (GameOffset < GameTarget + UnityEngine.Screen.height / 100)
                GameOffset = GameTarget;
            else
                GameOffset -= ((GameOffset - GameTarget) / 10 + 1);
        if (DifficultyOffset < DifficultyTarget)
            if (DifficultyOffset > DifficultyTarget - UnityEngine.Screen.height / 100)
                DifficultyOffset = DifficultyTarget;
            else
                DifficultyOffset += ((DifficultyTarget - DifficultyOffset) / 10 + 1);
        if (DifficultyOffset > DifficultyTarget)
            if (DifficultyOffset < DifficultyTarget + UnityEngine.Screen.height / 100)
                DifficultyOffset = DifficultyTarget;
            else
                DifficultyOffset -= ((DifficultyOffset - DifficultyTarget) / 10 + 1);
        if (PlayerOffset < PlayerTarget)
            if (PlayerOffset > PlayerTarget - UnityEngine.Screen.height / 100)
                PlayerOffset = PlayerTarget;
            else
                PlayerOffset += ((PlayerTarget - PlayerOffset) / 10 + 1);
        if (PlayerOffset > PlayerTarget)
            if (PlayerOffset < PlayerTarget + UnityEngine.Screen.height / 100)
                PlayerOffset = PlayerTarget;
            else
                PlayerOffset -= ((PlayerOffset - PlayerTarget) / 10 + 1);
        // The wait sets the pace, at most one step per frame. WindowIdle becomes true only after
        // it, which is what lets Window1 start the next step.
        yield return new UnityEngine.WaitForSeconds(0.01F);
        WindowIdle = true;
    }

    /// <summary>
    /// Fills the tables that OnGUI and Start index: tips 0 to 17, achievement banks at 1000
    /// (locked) and 2000 (unlocked) plus selection 0 to 9, and eighteen prefab paths. Keeping the
    /// lock state in the index lets one lookup of selection + progressD return the right condition
    /// text and icon.
    /// </summary>
    public virtual void Main()
    {
        infText[0] = "Совет №1: Комбинируйте прыжок и приседание, чтобы пройти сложные высоты.";
        infText[1] = "Совет №2: Тише едешь - дальше будешь.";
        infText[2] = "Совет №3: Срезайте прямые углы в прыжке.";
        infText[3] = "Совет №4: Незабывайте использовать ускорение. Ускорение активируется клавишей shift.";
        infText[4] = "Совет №5: Не стремитесь набрать больше очков, стремитесь продержаться как можно больше времени.";
        infText[5] = "Совет №6: Не рискуйте зря.";
        infText[6] = "Совет №7: Будьте осторожнее с красными блоками. Они не смертельны, но коварны.";
        infText[7] = "Совет №8: Будьте аккуратнее с чёрными блоками. Один неверный шаг и ...";
        infText[8] = "Совет №9: Старайтесь избегать сильных ударов. Они вас замедлят.";
        infText[9] = "Совет №10: Если боитесь зелёных цилиндров, лучше перепрыгните их.";
        infText[10] = "Совет №11: На спец сегментах нельзя спешить, а темболее - медлить.";
        infText[11] = "Совет №12: Чем дольше вы на тропе - тем больше вы получаете очков.";
        infText[12] = "Совет №13: Не можете запрыгнуть на блок - оттолкнитесь от края блока.";
        infText[13] = "Совет №14: Не спешите использовать бонусы. Они могут ещё пригодиться.";
        infText[14] = "Совет №15: Не суйте пальцы в вентилятор - больше вы их не увидите.";
        infText[15] = "Совет №16: Вентилятор сгущает туман. Будьте внимательны, за ним может быть всё, что угодно.";
        infText[16] = "Совет №17: Из вентилятора нет дыма - он всасывает.";
        infText[17] = "Совет №18: Будте внимательны на тромплине. Вы можете случайно перепрыгнуть чекпоинт.";
        // The banner is looked up by progressD alone, so only the two bank base slots are filled.
        progressA[1000] = "[достижение закрыто]";
        progressA[2000] = "[достижение открыто]";
        progressB[0] = "Вставший на тропу.";
        progressB[1] = "Любитель.";
        progressB[2] = "Бегущий.";
        progressB[3] = "Опытный.";
        progressB[4] = "Великий.";
        progressB[5] = "Титановые ноги.";
        progressB[6] = "Крепко стоящий на ногах.";
        progressB[7] = "В клетке.";
        progressB[8] = "Краш-тестер.";
        progressB[9] = "Мистер Аккуратность.";
        progressC[1000] = "набрать всего более 500 очков.";
        progressC[2000] = "набрать всего более 500 очков.";
        progressC[1001] = "набрать всего более 2500 очков.";
        progressC[2001] = "набрать всего более 2500 очков.";
        progressC[1002] = "набрать всего более 10000 очков.";
        progressC[2002] = "набрать всего более 10000 очков.";
        progressC[1003] = "набрать всего более 30000 очков.";
        progressC[2003] = "набрать всего более 30000 очков.";
        progressC[1004] = "набрать всего более 100000 очков.";
        progressC[2004] = "набрать всего более 100000 очков.";
        progressC[1005] = "пробежать всего более 35 км.";
        progressC[2005] = "пробежать всего более 35 км.";
        progressC[1006] = "пробежать за забег более 1 км.";
        progressC[2006] = "пробежать за забег более 1 км.";
        // While locked, conditions 7 and 9 show a placeholder; their real condition text exists
        // only in the 2000 bank.
        progressC[1007] = "[данные недоступны]";
        progressC[2007] = "пробежать на серой платформе, не включая таймер, более 50 метров.";
        progressC[1008] = "закончить забег всеми возможными способами поочереди, кроме принудительного.";
        progressC[2008] = "закончить забег всеми возможными способами поочереди, кроме принудительного.";
        progressC[1009] = "[данные недоступны]";
        progressC[2009] = "закончить забег с пустым таймером 5 раз подряд. Принудительный выход не сбивает счётчик.";
        // Locked slots take the textures ending in a and unlocked slots the plain ones, matching
        // the icons drawn over the achievement grid.
        progressT[1000] = dosTexture1a;
        progressT[2000] = dosTexture1;
        progressT[1001] = dosTexture2a;
        progressT[2001] = dosTexture2;
        progressT[1002] = dosTexture3a;
        progressT[2002] = dosTexture3;
        progressT[1003] = dosTexture4a;
        progressT[2003] = dosTexture4;
        progressT[1004] = dosTexture5a;
        progressT[2004] = dosTexture5;
        progressT[1005] = dosTexture6a;
        progressT[2005] = dosTexture6;
        progressT[1006] = dosTexture7a;
        progressT[2006] = dosTexture7;
        progressT[1007] = dosTexture8a;
        progressT[2007] = dosTexture8;
        progressT[1008] = dosTexture9a;
        progressT[2008] = dosTexture9;
        progressT[1009] = dosTexture10a;
        progressT[2009] = dosTexture10;
        PrefabPaths[0] = "prefabs/yaa";
        PrefabPaths[1] = "prefabs/yab";
        PrefabPaths[2] = "prefabs/yac";
        PrefabPaths[3] = "prefabs/yad";
        PrefabPaths[4] = "prefabs/yae";
        PrefabPaths[5] = "prefabs/yaf";
        PrefabPaths[6] = "prefabs/yag";
        PrefabPaths[7] = "prefabs/yah";
        PrefabPaths[8] = "prefabs/yai";
        PrefabPaths[9] = "prefabs/yaj";
        PrefabPaths[10] = "prefabs/yak";
        PrefabPaths[11] = "prefabs/yal";
        PrefabPaths[12] = "prefabs/yam";
        PrefabPaths[13] = "prefabs/yan";
        PrefabPaths[14] = "prefabs/yao";
        PrefabPaths[15] = "prefabs/yap";
        PrefabPaths[16] = "prefabs/yaq";
        PrefabPaths[17] = "prefabs/yar";
    }
}
