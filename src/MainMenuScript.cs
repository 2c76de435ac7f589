/*
 * Runs the main menu scene: it moves between the main, mode, mission list, weapon, settings, shop,
 * reward and quit panels, and it keeps the mode and mission details, cooldown timers and lock
 * icons current. Button handlers change only a few fields and toggle panels. These fields are
 * counter for the mode, levelcounter for the mission and leveltoload for the scene number. Update
 * then reads those fields and PlayerPrefs every frame and rewrites every label, highlight, button
 * state and leveltoload from them. Start must run first to reset the per-scene selection and to
 * seed first-run PlayerPrefs values. leveltoload, levelsMenu, once and splashcheck are static, so
 * they keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System;



/// <summary>
/// Update uses nearly every inspector reference below on every frame. An unassigned one therefore
/// throws once per frame rather than once.
/// </summary>
public class MainMenuScript : MonoBehaviour
{

    public static MainMenuScript Instance;

    /// <summary>
    /// Panels switched by the navigation handlers. Start leaves only MainUI showing among the first
    /// four, and each handler hides the panel it leaves as it shows the next.
    /// </summary>
    public GameObject MainUI, ModeUI, LevelsUI, QuitUI, settingsui, gunsui;

    /// <summary>
    /// Scene number of the gameplay scene to open. Free, Survival and the numbered mission handlers
    /// set it. Update then overwrites it each frame from counter and levelcounter, so the value
    /// held after the next frame is the one that counts.
    /// </summary>
    public static int leveltoload;
    /// <summary>
    /// Mission handlers show this only when the chosen mission is unlocked. one always shows it.
    /// </summary>
    public GameObject Loadlevelbtn;
    /// <summary>
    /// When true, Start and Update hide the large banner.
    /// </summary>
    public static bool levelsMenu;
    public static bool isShowLoadingAd;
    public GameObject buttonSound;
    /// <summary>
    /// One object per mission. Each frame, Update activates only the one that matches levelcounter
    /// and deactivates the other nineteen.
    /// </summary>
    public GameObject level1button;
    public GameObject level2button;
    public GameObject level3button;
    public GameObject level4button;
    public GameObject level5button;
    public GameObject level6button;
    public GameObject level7button;
    public GameObject level8button;
    public GameObject level9button;
    public GameObject level10button;
    public GameObject level11button;
    public GameObject level12button;
    public GameObject level13button;
    public GameObject level14button;
    public GameObject level15button;
    public GameObject level16button;
    public GameObject level17button;
    public GameObject level18button;
    public GameObject level19button;
    public GameObject level20button;
    /// <summary>
    /// Best-score labels for Free and Survival. Each is enabled only while its mode is the selected
    /// one.
    /// </summary>
    public Text FreeScore, SurvivalTimer;
    /// <summary>
    /// While true, Start shows the splash and hides it four seconds later. Being static, it keeps
    /// its value when the menu scene reloads.
    /// </summary>
    public static bool splashcheck = true;

    public GameObject scroll;
    /// <summary>
    /// Holds a Scrollbar whose value, 0 to 1, is copied into AudioListener.volume every frame.
    /// Start resets it to 1.
    /// </summary>
    public GameObject volume;
    /// <summary>
    /// Lock icons for missions 2 to 20; mission 1 has none. Update hides lockN once PlayerPrefs
    /// LevelN is 1, and nothing in this class shows it again.
    /// </summary>
    public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11;
    public GameObject lock12, lock13, lock14, lock15, lock16, lock17, lock18, lock19, lock20;
    /// <summary>
    /// Filled once in Start. moneyy is the cash label refreshed every frame.
    /// </summary>
    public Text totalcash;

    /// <summary>
    /// Mission list buttons, indexed by levelcounter minus 1. Update reads indices 0 to 19 every
    /// frame, so the array needs at least 20 entries.
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// Purchase buttons that Update hides once ADSUNLOCK or UNLOCKLEVELS is 1.
    /// </summary>
    public GameObject adsbutton;
    public GameObject levelsunlockbutton;
    /// <summary>
    /// Decorations that Update spins in opposite directions, 2 degrees per frame each.
    /// </summary>
    public GameObject set1, set2;

    public Text moneyy;
    public GameObject cashpanel;

    /// <summary>
    /// Optional: Update rotates it only when it is assigned.
    /// </summary>
    public GameObject flare;

    public Text modedetails;
    /// <summary>
    /// Mode buttons. Update tints the selected one cyan (100, 255, 255) and the others white.
    /// </summary>
    public GameObject freebutton, levelsbutton, survivalbutton;

    /// <summary>
    /// Selected mode: 0 none, 1 Free, 2 Contracts (mission list), 3 Survival. Start sets 0.
    /// modenext and modeback keep it between 1 and 3 once either is pressed.
    /// </summary>
    int counter;


    public Text modetitel, modecash, highscoretitle;

    /// <summary>
    /// Next button of the mode panel. It is hidden while counter is 0.
    /// </summary>
    public GameObject modetonext;
    public Text modefinalbuton;


    /// <summary>
    /// Selected mission, 1 to 20, or 0 for none. Start resets it to 0, and LevelCounternext and
    /// LevelCounterPrevious keep it between 1 and 20.
    /// </summary>
    int levelcounter;

    /// <summary>
    /// Play button inside the mission details. Update shows it only for mission 1 or for an
    /// unlocked mission.
    /// </summary>
    public GameObject LevelPLaytButton;
    public Text levelname;
    public Text leveldetails;
    public Text leveltitle;
    /// <summary>
    /// Foreground shown together with the mission list and hidden when leaving it.
    /// </summary>
    public GameObject FG;
    public Text levelcash;
    public Text subleveltext;

    /// <summary>
    /// Static but reset in Start. It lets the jump to the mission list, triggered by
    /// GuiScript.nextbool, happen only once per menu load.
    /// </summary>
    public static bool once;
    bool twice;
    public static bool timerpref;

    private void Start()
    {


        // Time.timeScale is global and survives scene loads, so it is reset here. The Invoke
        // delays and the deltaTime countdowns in Update run on scaled time and would stall at 0.
        Time.timeScale = 1;

        isShowLoadingAd = true;



        // Keeps the device screen from dimming while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;




        PlayerPrefs.SetInt("Active", 1);






        // SplashScreenHide also shows the banner, so the banner only appears after the splash is
        // gone. Both calls are named by string, so they must match the method names exactly.
        if (splashcheck)
        {

            Invoke("SplashScreenShow", 0);

            Invoke("SplashScreenHide", 4);


        }
        // When coming back with levelsMenu set, the banner stays hidden from the first frame.
        if (levelsMenu == true)
        {
            scroll.GetComponent<ScrollRect>().enabled = true;
            HideAd();
        }

        // Runs on first launch only. A missing int key reads as 0, so the block runs once, and
        // writing firsttimer as 1 blocks it afterwards. It starts the static and rewarded
        // cooldowns at 60 and 150 seconds of menu time. The dates are stored with
        // DateTime.ToString, so their format follows the device culture.
        if (PlayerPrefs.GetInt("firsttimer") != 1)
        {
            PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString());
            PlayerPrefs.SetString("time", DateTime.Now.ToString());
            PlayerPrefs.SetString("timeHr", DateTime.Now.ToString());
            PlayerPrefs.SetFloat("statictimer", 60f);
            PlayerPrefs.SetFloat("rewardedtimer", 150f);
            PlayerPrefs.SetInt("firsttimer", 1);
        }


        // Clears the selection for this scene, so Update shows the "Select level" and "Select
        // Mode" prompts until a handler sets a value.
        twice = false;
        counter = 0;
        once = false;
        levelcounter = 0;
        // Volume returns to full each time the menu loads. Update copies it into
        // AudioListener.volume on every frame.
        volume.GetComponent<Scrollbar>().value = 1f;
        MainUI.SetActive(true);
        ModeUI.SetActive(false);
        LevelsUI.SetActive(false);
        QuitUI.SetActive(false);
        // These three cash labels are set once here and do not follow later cash changes made
        // while the menu is open.
        totalcash.text = PlayerPrefs.GetInt("cash").ToString();

        modecash.text = PlayerPrefs.GetInt("cash").ToString();
        levelcash.text = PlayerPrefs.GetInt("cash").ToString();
    }

    /// <summary>
    /// Called through Invoke by name four seconds after Start. Renaming it breaks that call without
    /// a compile error.
    /// </summary>
    void SplashScreenHide()
    {
        SplashScreen.SetActive(false);

        ShowAd();
    }


    /// <summary>
    /// Wrappers over the shared Ads_Manager instance, which must already exist when they run.
    /// </summary>
    void ShowAd()
    {
        Ads_Manager.Instance.ShowAdmob_LargeBanner();
    }
    void HideAd()
    {
        Ads_Manager.Instance.HideAdmob_LargeBanner();
    }



    void SplashScreenShow()
    {
        SplashScreen.SetActive(true);
    }

    private void Update()
    {

        // Cooldowns live in PlayerPrefs. Each frame lowers them by that frame's scaled time, so
        // they only advance while this menu is running, but they persist between sessions. A
        // missing key reads as 0, and values keep falling below 0; the <= 0 checks treat any
        // negative value as ready. Example: statictimer is seeded at 60 and reaches 0 after about
        // 60 seconds in the menu.
        PlayerPrefs.SetFloat("spintimer", PlayerPrefs.GetFloat("spintimer") - Time.deltaTime);
        PlayerPrefs.SetFloat("statictimer", PlayerPrefs.GetFloat("statictimer") - Time.deltaTime);
        PlayerPrefs.SetFloat("rewardedtimer", PlayerPrefs.GetFloat("rewardedtimer") - Time.deltaTime);

        // F0 rounds to whole seconds, so 59.6 shows as 60.
        statictimer.text = (PlayerPrefs.GetFloat("statictimer")).ToString("F0");
        rewardedtimer.text = (PlayerPrefs.GetFloat("rewardedtimer")).ToString("F0");



        // The spin button follows DailyBonus.LetsSpin, not spintimer. Its countdown text and label
        // show only while spinning is unavailable.
        if (DailyBonus.LetsSpin)
        {
            spin.interactable = true;
            spintimer.enabled = false;
            spins.enabled = false;
        }
        else
        {
            spin.interactable = false;
            spintimer.enabled = true;
            spins.enabled = true;
        }
        // A ready button goes together with hiding its countdown text and label. While counting
        // down, the button is disabled and both texts are shown.
        if (PlayerPrefs.GetFloat("statictimer") <= 0f)
        {
            staticb.interactable = true;
            statictimer.enabled = false;
            statics.enabled = false;
        }
        else
        {
            staticb.interactable = false;
            statictimer.enabled = true;
            statics.enabled = true;
        }


        if (PlayerPrefs.GetFloat("rewardedtimer") <= 0f)
        {
            rewarded.interactable = true;
            rewardedtimer.enabled = false;
            rewardeds.enabled = false;
        }
        else
        {
            rewarded.interactable = false;
            rewardedtimer.enabled = true;
            rewardeds.enabled = true;
        }


        if (settingsui.activeInHierarchy || cashpanel.activeInHierarchy)
        {
            if (twice == false && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                twice = true;
            }
        }
        else
        {
            twice = false;
        }




        // Mission details. Each block below compares levelcounter with its own number, so at most
        // one takes the highlight branch. The rest turn their button white and hide their object.
        // At 0, no block matches, the play button is hidden and placeholder text is shown.
        if (levelcounter == 0)
        {
            LevelPLaytButton.SetActive(false);
            levelname.text = "Select level";
            leveldetails.text = "Select level";
            leveltitle.text = "Select level";
        }

        // Mission 1 needs no unlock, so its play button always shows and leveltoload is always 3.
        if (levelcounter == 1)
        {
            // The selected mission's button is tinted dark red (150, 26, 26). Every other button
            // is reset to white in its else branch.
            buttons[0].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            leveltoload = 3;
            LevelPLaytButton.SetActive(true);
            levelname.text = "Mission 1";
            leveldetails.text = "Intel  has  been  recieved  about  a  terrorist  planning  to  attack  the  city ,  we  have  identified  the  target , <color=red>  kill  him  before  he  takes  any  action  </color>";
            leveltitle.text = "<color=red>Terrorist</color> Attack";

            subleveltext.text = "Kill the <color=white> Terrorist  </color>";
            level1button.SetActive(true);

        }
        else
        {
            buttons[0].GetComponent<Image>().color = Color.white;
            level1button.SetActive(false);
        }
        // From mission 2 on, the play button and leveltoload depend on PlayerPrefs LevelN being 1.
        // When the mission is locked, its details still show, and leveltoload keeps the value it
        // already held. Scene numbers here are: missions 2–5 add 2, 7–10 add 1, 6 and 11 go to 22
        // and 23, and 12–20 keep their own number. These per-frame values replace those set by the
        // numbered handlers, which differ for several missions; for example, six sets 8 while this
        // mapping sets 22.
        if (levelcounter == 2)
        {
            if (PlayerPrefs.GetInt("Level2") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 4;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }

            buttons[1].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 2";
            leveldetails.text = "there is an amature sniper at the top of a building, scaring  people with  his skills, <color=red> Eliminate  him  before he hurts someone  </color>";
            leveltitle.text = "<color=red>Sniper</color> Shooter";
            subleveltext.text = "Kill the <color=white> Sniper  </color>";
            level2button.SetActive(true);

        }
        else
        {
            buttons[1].GetComponent<Image>().color = Color.white;
            level2button.SetActive(false);
        }

        if (levelcounter == 3)
        {
            if (PlayerPrefs.GetInt("Level3") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 5;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[2].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 3";
            leveldetails.text = "A  report  has  been  recieved  that  a  woman  has  stabbed  someone  in  a  resturant ,  dont  let  her  walk  away from  the  crime  scene , <color=red>  Stop  her  at  all  costs  </color>";
            leveltitle.text = "<color=red>Resturant</color> Incident";
            subleveltext.text = "Shoot the <color=white> Woman  </color>";
            level3button.SetActive(true);

        }
        else
        {
            buttons[2].GetComponent<Image>().color = Color.white;
            level3button.SetActive(false);
        }
        if (levelcounter == 4)
        {
            if (PlayerPrefs.GetInt("Level4") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 6;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[3].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 4";
            leveldetails.text = "A  report has been recieved about a man robbing people in the night, we have identified the criminal for you, Now all you need to do is <color=red> shoot him  </color>";
            leveltitle.text = "Pick <color=red>Pocketer</color>";
            subleveltext.text = "Kill the <color=white> Robber  </color>";
            level4button.SetActive(true);

        }
        else
        {
            buttons[3].GetComponent<Image>().color = Color.white;
            level4button.SetActive(false);
        }
        if (levelcounter == 5)
        {
            if (PlayerPrefs.GetInt("Level5") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 7;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[4].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 5";
            leveldetails.text = "A  dirty  cop  is  meeting  a  drug  dealer  in  order  to  sell  him  drugs  caught  in  a  police  raid ,  its  time  to <color=red>  clean  up  the  poilce  department  </color>";
            leveltitle.text = "<color=red>Cop</color> Killer";
            subleveltext.text = "Kill  the <color=white>  Cop  </color>  and <color=white> Drug  Dealer</color>";
            level5button.SetActive(true);

        }
        else
        {
            buttons[4].GetComponent<Image>().color = Color.white;
            level5button.SetActive(false);
        }

        if (levelcounter == 6)
        {
            if (PlayerPrefs.GetInt("Level6") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 22;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[5].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 6";
            leveldetails.text = "A  Theif  is  running  away  on  a  bike  that  the  stole  a  bit  earlier , <color=red>  Eliminate  the  Theif  </color>  so  the  bike  can  be  returned  to  its  owner";
            leveltitle.text = "<color=red>Theif</color>";
            subleveltext.text = "Kill  the <color=white>  Theif  </color>";
            level6button.SetActive(true);

        }
        else
        {
            buttons[5].GetComponent<Image>().color = Color.white;
            level6button.SetActive(false);
        }
        if (levelcounter == 7)
        {
            if (PlayerPrefs.GetInt("Level7") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 8;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[6].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 7";
            leveldetails.text = "A  car  has  been  stolen  with  is  owner  in  it  as  a  hostage , <color=red>  carefully  kill  the  criminal  and  ensure  the  hostage's  security  </color>";
            leveltitle.text = "<color=red>Hostage </color>  Situation";
            subleveltext.text = "Eliminate  the <color=white>  Threat  </color>";
            level7button.SetActive(true);

        }
        else
        {
            buttons[6].GetComponent<Image>().color = Color.white;
            level7button.SetActive(false);
        }
        if (levelcounter == 8)
        {
            if (PlayerPrefs.GetInt("Level8") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 9;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[7].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 8";
            leveldetails.text = "Your  location  has  been  compromised ,  enemies  are  enroute  to  your  position . <color=red>  Kill  them  all  </color>";
            leveltitle.text = "Survive";
            subleveltext.text = "<color=white> Survive  </color>  the  enemy  attack";
            level8button.SetActive(true);

        }
        else
        {
            buttons[7].GetComponent<Image>().color = Color.white;
            level8button.SetActive(false);
        }
        if (levelcounter == 9)
        {
            if (PlayerPrefs.GetInt("Level9") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 10;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[8].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 9";
            leveldetails.text = "3  men  were  trying  to  break  into  a  bank  but  alarm  went  off ,  they  are  trying  to  get  away  unnoticed , <color=red>  kill  all  of  them  </color> ";
            leveltitle.text = "<color=red>Triple</color> Hunt";
            subleveltext.text = "Kill  all <color=white> 3  Robbers  </color>";
            level9button.SetActive(true);

        }
        else
        {
            buttons[8].GetComponent<Image>().color = Color.white;
            level9button.SetActive(false);
        }
        if (levelcounter == 10)
        {
            if (PlayerPrefs.GetInt("Level10") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 11;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[9].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 10";
            leveldetails.text = "2  curropt  police  officers  are  protecting  a  criminal ,  your  mission  is  to <color=red>  first  eliminate  the  criminal  and  then  kill  the  cops  </color>";
            leveltitle.text = "<color=red>Cop</color>  Hunt";
            subleveltext.text = "Kill  the <color=white>  Cop  </color>  and  the <color=white>  Criminal  </color>";
            level10button.SetActive(true);

        }
        else
        {
            buttons[9].GetComponent<Image>().color = Color.white;
            level10button.SetActive(false);
        }
        if (levelcounter == 11)
        {
            if (PlayerPrefs.GetInt("Level11") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 23;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[10].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 11";
            leveldetails.text = "a  women  has  left  the  bank  with  a  large  amount  of  money ,  she  is  being  followed  by  a  man  on  bike , <color=red>  protect  her  and  kill  the  man  </color>";
            leveltitle.text = "PROTECTOR";
            subleveltext.text = "Protect  the  <color=white>  Woman  </color>";
            level11button.SetActive(true);

        }
        else
        {
            buttons[10].GetComponent<Image>().color = Color.white;
            level11button.SetActive(false);
        }
        if (levelcounter == 12)
        {
            if (PlayerPrefs.GetInt("Level12") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 12;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[11].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 12";
            leveldetails.text = "The  2  brother  in  the  car  are  the  biggest  drug  trafficers  in  the  city .  They  are  on  their  way  to  a  meeting  now , <color=red>  Eliminate  both  of  them  </color> ";
            leveltitle.text = "Cleaning  up  the <color=red> city</color>";
            subleveltext.text = "Kill  both  <color=white>  Targets  </color>";
            level12button.SetActive(true);

        }
        else
        {
            buttons[11].GetComponent<Image>().color = Color.white;
            level12button.SetActive(false);
        }
        if (levelcounter == 13)
        {
            if (PlayerPrefs.GetInt("Level13") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 13;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[12].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 13";
            leveldetails.text = "3  men  have  robbed  the  bank  and  are  on  the  run .  You  must  <color=red>  Eliminate  them   </color>  before  they  reach  their  <color=red>  Getaway  vehicle  </color>";
            leveltitle.text = "<color=red>Bank</color> job";
            subleveltext.text = "Kill  all  <color=white>  3  Robbers  </color>";
            level13button.SetActive(true);

        }
        else
        {
            buttons[12].GetComponent<Image>().color = Color.white;
            level13button.SetActive(false);
        }
        if (levelcounter == 14)
        {
            if (PlayerPrefs.GetInt("Level14") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 14;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[13].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 14";
            leveldetails.text = "Some  one  has disclosed you  location  to  the  local  thugs .  they  will  try  to  kill  you , <color=red>  Survive  the  attack  </color>  and  help  is  on  the  way";
            leveltitle.text = "Survival";
            subleveltext.text = "Kill  the  <color=white>  Attackers  </color>";
            level14button.SetActive(true);

        }
        else
        {
            buttons[13].GetComponent<Image>().color = Color.white;
            level14button.SetActive(false);
        }

        if (levelcounter == 15)
        {
            if (PlayerPrefs.GetInt("Level15") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 15;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[14].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 15";
            leveldetails.text = "There  is a drug lord  coming  from  out  of  town ,  he  is  in  the  middle  car  of  his  caravan , <color=red>  eliminate  him  </color>  and  rid  your  city  of  his  drugs";
            leveltitle.text = "Drugs";
            subleveltext.text = "Kill  the  <color=white>  Drug  Dealer  </color>";
            level15button.SetActive(true);

        }
        else
        {
            buttons[14].GetComponent<Image>().color = Color.white;
            level15button.SetActive(false);
        }
        if (levelcounter == 16)
        {
            if (PlayerPrefs.GetInt("Level16") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 16;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[15].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 16";
            leveldetails.text = "Some  Guards  have  been  spotted  guarding  a  warehouse ,  there  must  be  something  illegal  going  on  there . <color=red>  Eliminate  the  Guards   </color>";
            leveltitle.text = "<color=red>Ware </color> House";
            subleveltext.text = "Kill  all  <color=white>  Guards  </color>";
            level16button.SetActive(true);

        }
        else
        {
            buttons[15].GetComponent<Image>().color = Color.white;
            level16button.SetActive(false);
        }

        if (levelcounter == 17)
        {
            if (PlayerPrefs.GetInt("Level17") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 17;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[16].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 17";
            leveldetails.text = "We  have  recieved  intel  that  a  famous  hitman  is  coming  in  town  to  have  a  meeting ,  He  will  be  in  a <color=red>  bullet  proof  car  </color>  so  dont  attempt  to  <color=red>  kill  him  </color>  untill  he  is  out  of  the  car. ";
            leveltitle.text = "HITMAN";
            subleveltext.text = "Kill  the  <color=white>  Hitman  </color>";
            level17button.SetActive(true);

        }
        else
        {
            buttons[16].GetComponent<Image>().color = Color.white;
            level17button.SetActive(false);
        }
        if (levelcounter == 18)
        {
            if (PlayerPrefs.GetInt("Level18") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 18;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[17].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 18";
            leveldetails.text = "Reinforcements  have  arrived  on  that  warehouse  that  you  cleared  before .  this  time  enemies  are  in  greater number ,  Make  sure  to  <color=red>  Eliminate  all  of  them   </color> ";
            leveltitle.text = "Reinforcements";
            subleveltext.text = "Kill  the  <color=white>  Sniper  </color>";
            level18button.SetActive(true);

        }
        else
        {
            buttons[17].GetComponent<Image>().color = Color.white;
            level18button.SetActive(false);
        }
        if (levelcounter == 19)
        {
            if (PlayerPrefs.GetInt("Level19") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 19;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[18].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 19";
            leveldetails.text = "our  intel  tell  us  that  the  <color=red>  warehouse  </color>  is  actully  a  meeting  place  for  terrorists ,  make  sure  to  <color=red>  kill  anyone  that  comes  out   </color>  of  there";
            leveltitle.text = "No  <color=red> Way </color>  Out";
            subleveltext.text="Kill  the <color=white> Terrorist  </color>";
            level19button.SetActive(true);

        }
        else
        {
            buttons[18].GetComponent<Image>().color = Color.white;
            level19button.SetActive(false);
        }

        if (levelcounter == 20)
        {
            if (PlayerPrefs.GetInt("Level20") == 1)
            {
                LevelPLaytButton.SetActive(true);
                leveltoload = 20;
            }
            else
            {
                LevelPLaytButton.SetActive(false);
            }
            buttons[19].GetComponent<Image>().color = new Color32(150, 26, 26, 255);
            levelname.text = "Mission 20";
            leveldetails.text = "Last of the <color=red> Terrorist  </color> is trying to make a run for his life, Let him know that <color=red> no one can escape you  </color>";
            leveltitle.text = "The Last <color=red>Strike</color>";
            subleveltext.text = "Kill the last <color=white> Terrorist  </color>";
            level20button.SetActive(true);

        }
        else
        {
            buttons[19].GetComponent<Image>().color = Color.white;
            level20button.SetActive(false);
        }


        // The mode block runs after the mission blocks. When counter is 1 or 3, its leveltoload of
        // 2 or 1 therefore overwrites any mission scene chosen above in the same frame. Example:
        // an unlocked mission 5 gives 7, then counter 1 sets 2, leaving 2.
        if (counter == 0)
        {
            modedetails.text = "Select <color=green>Mode</color>";
            highscoretitle.enabled = false;
            modetonext.SetActive(false);
        }
        else
        {
            // The mode panel's Next button appears once any mode is picked.
            modetonext.SetActive(true);
        }
        if (counter == 1)
        {
            leveltoload = 2;
            modetitel.text = "Free Mode";
			modedetails.text = "<color=red>No  health ,  Limited  time </color>,   earn  as  much  cash  as  you  can  in  the  given  time  !!!";
            FreeScore.enabled = true;
            freebutton.GetComponent<Image>().color = new Color32(100, 255, 255, 255);

            highscoretitle.enabled = true;
            // The best score is read from PlayerPrefs FreeScore on every frame, so it shows the
            // stored value as soon as it changes.
            FreeScore.text = PlayerPrefs.GetInt("FreeScore").ToString();
            highscoretitle.text = "high score";
            modefinalbuton.text = "NEXT";
        }
        else
        {
            FreeScore.enabled = false;
            freebutton.GetComponent<Image>().color = Color.white;
        }

        // Contracts leaves leveltoload alone, so the mission chosen in the list decides the scene.
        if (counter == 2)
        {
            modetitel.text = "Contracts";
            modedetails.text = "Start  your  career  as  a  professional  <color=red> Sniper  Hitman</color> !!!";
            FreeScore.enabled = false;
            levelsbutton.GetComponent<Image>().color = new Color32(100, 255, 255, 255);
            highscoretitle.enabled = false;
            modefinalbuton.text = "NEXT";
        }
        else
        {
            levelsbutton.GetComponent<Image>().color = Color.white;
        }

        if (counter == 3)
        {
            leveltoload = 1;
            modetitel.text = "Survival";
			modedetails.text = "<color=red>No  time  limit</color>,  Survie  the  incoming  enemies  for  as  long  as  you  can !!!";
            SurvivalTimer.enabled = true;
            survivalbutton.GetComponent<Image>().color = new Color32(100, 255, 255, 255);

            highscoretitle.enabled = true;
            // The custom format "0  sec" rounds to a whole number and appends the literal text.
            // For example, a stored Timer of 42.7 shows as "43  sec".
            SurvivalTimer.text = PlayerPrefs.GetFloat("Timer").ToString("0  sec");
			highscoretitle.text = "max  survived  time";
            modefinalbuton.text = "NEXT";

        }
        else
        {
            survivalbutton.GetComponent<Image>().color = Color.white;
            SurvivalTimer.enabled = false;
        }


        // Unity's bool conversion skips the rotation when flare is unassigned or destroyed. The
        // turn is per frame, so its speed follows the frame rate.
        if (flare)
        {
            flare.transform.Rotate(0, 0, 2.5f);
        }

        // F0 on an int prints the plain whole number.
        moneyy.text = PlayerPrefs.GetInt("cash").ToString("F0");
        set1.transform.Rotate(0, 0, 2);
        set2.transform.Rotate(0, 0, -2);
        // Purchase flags only ever hide these buttons. Nothing in this class shows them again.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 1)
        {
            adsbutton.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UNLOCKLEVELS") == 1)
        {
            levelsunlockbutton.SetActive(false);
        }
        AudioListener.volume = volume.GetComponent<Scrollbar>().value;

        // Only the banner hiding depends on levelsMenu, and while it is true the hide call repeats
        // every frame. The scroll view is enabled in both branches.
        if (levelsMenu == true)
        {
            Ads_Manager.Instance.HideAdmob_LargeBanner();
            
            scroll.GetComponent<ScrollRect>().enabled = true;
        }
        else if (levelsMenu == false)
        {
            
            scroll.GetComponent<ScrollRect>().enabled = true;
        }

        // On return with GuiScript.nextbool set, this opens the mission list with its foreground.
        // Setting once stops it from forcing the panel back every frame, which lets the player
        // navigate away.
        if (GuiScript.nextbool == true && once == false)
        {
            FG.SetActive(true);
            MainUI.SetActive(false);
            LevelsUI.SetActive(true);
            once = true;
        }

        // Unlock flags only remove lock icons. A mission whose flag is not 1 keeps the icon it has
        // in the scene.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            lock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            lock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            lock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            lock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            lock6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            lock7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            lock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            lock9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            lock10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            lock11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            lock12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            lock13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            lock14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            lock15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level16") == 1)
        {
            lock16.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level17") == 1)
        {
            lock17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level18") == 1)
        {
            lock18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level19") == 1)
        {
            lock19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level20") == 1)
        {
            lock20.SetActive(false);
        }
    }


    /// <summary>
    /// Opens mode selection. counter keeps its current value, which is 0 right after Start, so the
    /// Next button stays hidden until a mode is picked.
    /// </summary>
    public void Play()
    {
        ModeUI.SetActive(true);
        MainUI.SetActive(false);
        buttonSound.GetComponent<AudioSource>().Play();

    }
    /// <summary>
    /// Selects Free mode and, unlike the other mode handlers, plays no click sound. Update derives
    /// the same leveltoload of 2 from counter 1.
    /// </summary>
    public void Free()
    {
        leveltoload = 2;
        counter = 1;
    }

    /// <summary>
    /// Settings is an overlay opened over the current panel. Backtomain closes it again.
    /// </summary>
    public void Settings()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        settingsui.SetActive(true);
       
    }
    public void Backtomain()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        settingsui.SetActive(false);

    }

    /// <summary>
    /// Selects Survival mode with scene 1. Update sets the same value each frame while counter is
    /// 3.
    /// </summary>
    public void Survival()
    {
        leveltoload = 1;
        counter = 3;
        buttonSound.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Selects Contracts. leveltoload is left unchanged until a mission is chosen in the list.
    /// </summary>
    public void Levels()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        counter = 2;

    }

    /// <summary>
    /// The numbered handlers set levelcounter, so Update shows that mission's details from the next
    /// frame. They also set a provisional leveltoload that Update replaces while the mission is
    /// unlocked. Mission 1 has no unlock check.
    /// </summary>
    public void one()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 3;
        levelcounter = 1;
        Loadlevelbtn.SetActive(true);

    }
    /// <summary>
    /// Loadlevelbtn follows the unlock flag LevelN. When the mission is locked, the details still
    /// change but it cannot be started.
    /// </summary>
    public void two()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 4;
        levelcounter = 2;
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void three()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 5;
        levelcounter = 3;
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void four()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 6;
        levelcounter = 4;
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void five()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 7;
        levelcounter = 5;
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    /// <summary>
    /// Sets 8 here, but Update sets 22 for mission 6 on each frame while it is unlocked.
    /// </summary>
    public void six()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 8;
        levelcounter = 6;
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void seven()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 9;
        levelcounter = 7;
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void eight()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 10;
        levelcounter = 8;
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void nine()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 11;
        levelcounter = 9;
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void ten()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 12;
        levelcounter = 10;
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void eleven()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 13;
        levelcounter = 11;
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void twelve()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 14;
        levelcounter = 12;
        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void thirteen()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 15;
        levelcounter = 13;
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void fourteen()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 16;
        levelcounter = 14;
        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void fifteen()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 17;
        levelcounter = 15;
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void sixteen()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 18;
        levelcounter = 16;
        if (PlayerPrefs.GetInt("Level16") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void seventeen()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 19;
        levelcounter = 17;
        if (PlayerPrefs.GetInt("Level17") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    public void eighten()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 20;
        levelcounter = 18;
        if (PlayerPrefs.GetInt("Level18") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    /// <summary>
    /// Sets 22 here, while Update sets 19 for mission 19 once it is unlocked.
    /// </summary>
    public void ninteen()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 22;
        levelcounter = 19;
        if (PlayerPrefs.GetInt("Level19") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    /// <summary>
    /// Sets 23 here, while Update sets 20 for mission 20 once it is unlocked.
    /// </summary>
    public void twenty()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        leveltoload = 23;
        levelcounter = 20;
        if (PlayerPrefs.GetInt("Level20") == 1)
        {
            Loadlevelbtn.SetActive(true);
        }
        else
        {
            Loadlevelbtn.SetActive(false);
        }
    }
    /// <summary>
    /// Hides both the mode and mission panels, so it works as a way back from either one.
    /// </summary>
    public void BackToMain()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        ModeUI.SetActive(false);
        LevelsUI.SetActive(false);
        MainUI.SetActive(true);
    }

    /// <summary>
    /// Moves on from the mission list by hiding the foreground and opening the weapon panel.
    /// LevelsUI itself is not toggled here.
    /// </summary>
    public void MainPLayButton()
    {
        FG.SetActive(false);
        gunsui.SetActive(true);
    }

   

    
    /// <summary>
    /// Application.Quit ends the app in a player build but does nothing in the editor.
    /// </summary>
    public void QuitMenuYesButton()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        Application.Quit();

    }
    /// <summary>
    /// Besides closing the dialog and showing the main panel again, this restores normal time
    /// scale.
    /// </summary>
    public void QuitMenuNoButton()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        Time.timeScale = 1;
        QuitUI.SetActive(false);
        MainUI.SetActive(true);
    }
    /// <summary>
    /// Reverses MainPLayButton. The foreground FG is not turned back on here.
    /// </summary>
    public void backtolevels()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        gunsui.SetActive(false);
        LevelsUI.SetActive(true);
    }
    /// <summary>
    /// Opens an external store page through Application.OpenURL. The menu state is left as it is.
    /// </summary>
    public void MoreGamesButton()
    {


        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");



    }
    public void ad2Button()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame.two&hl=en");
    }
    public void ad1Button()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame.one");
    }
    public void RateUS() 
    {
        buttonSound.GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thisgame&hl=en");
    }
    /// <summary>
    /// Reverses the Contracts path of ModeNext and shows the banner that ModeNext hid.
    /// </summary>
    public void backtomode()
    {


        buttonSound.GetComponent<AudioSource>().Play();

        FG.SetActive(false);
        LevelsUI.SetActive(false);
        ModeUI.SetActive(true);
        Ads_Manager.Instance.ShowAdmob_LargeBanner();
    }
    /// <summary>
    /// Opening cashpanel also counts as a settings-or-shop state for the check in Update.
    /// </summary>
    public void shop()
    {
       
        buttonSound.GetComponent<AudioSource>().Play();
        cashpanel.SetActive(true);
    }

    public void PrivacyPolicy()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        Application.OpenURL("https://studio.example/privacy-policy/");
    }


    /// <summary>
    /// Steps the mode forward, 0→1→2→3, and stays at 3 with no wrap-around.
    /// </summary>
    public void modenext()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        if (counter == 3)
        {
            counter = 3;
        }
        else
        {
            counter = counter + 1;
        }
    }
    /// <summary>
    /// Floors at 1, so pressing it from 0 (nothing picked) selects Free. Example: 3→2→1→1.
    /// </summary>
    public void modeback()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        if (counter <= 1)
        {
            counter = 1;
        }
        else
        {
            counter = counter - 1;
        }
    }


    /// <summary>
    /// Free and Survival (1 or 3) go straight to the weapon panel, since Update has already set
    /// their leveltoload. Any other value, including 0, opens the mission list with Loadlevelbtn
    /// hidden until a mission is picked. Both paths hide the banner.
    /// </summary>
    public void ModeNext()
    {
        if (counter == 1 || counter == 3)
        {
            FG.SetActive(false);
            ModeUI.SetActive(false);
            gunsui.SetActive(true);
            Ads_Manager.Instance.HideAdmob_LargeBanner();
        }
        else
        {
            FG.SetActive(true);
            ModeUI.SetActive(false);
            LevelsUI.SetActive(true);
            Loadlevelbtn.SetActive(false);
            Ads_Manager.Instance.HideAdmob_LargeBanner();
        }
    }
    /// <summary>
    /// Caps at 20. From 0, the first press selects mission 1.
    /// </summary>
    public void LevelCounternext()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        if (levelcounter == 20)
        {
            levelcounter = 20;
        }
        else
        {
            levelcounter = levelcounter + 1;
        }
    }
    /// <summary>
    /// Floors at 1, so from 0 it also selects mission 1. Example: 2→1→1.
    /// </summary>
    public void LevelCounterPrevious()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        if (levelcounter <= 1)
        {
            levelcounter = 1;
        }
        else
        {
            levelcounter = levelcounter - 1;
        }
    }
    /// <summary>
    /// Leaves mode selection without changing counter, so the chosen mode is still selected on
    /// return.
    /// </summary>
    public void Backfrommode()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        ModeUI.SetActive(false);
        MainUI.SetActive(true);

    }

    /// <summary>
    /// Returns to the panel ModeNext came from, chosen by the same counter test. Only the mode path
    /// brings the banner back.
    /// </summary>
    public void GunsBack()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        if (counter == 1 || counter == 3)
        {
            gunsui.SetActive(false);
            ModeUI.SetActive(true);
            Ads_Manager.Instance.ShowAdmob_LargeBanner();
        }
        else
        {

            FG.SetActive(true);
            gunsui.SetActive(false);
            LevelsUI.SetActive(true);
        }
    }





    /// <summary>
    /// Panel opened by freepanel and closed by backfromfree.
    /// </summary>
    public GameObject freecashpanel;

    public GameObject CashReward_Panel;

    /// <summary>
    /// Closed together with the reward panel in CashRewardExit.
    /// </summary>
    public GameObject SPinPanel;

    /// <summary>
    /// Countdown texts for the three rewards. Update writes statictimer and rewardedtimer and
    /// toggles all three alongside their buttons.
    /// </summary>
    public Text spintimer, rewardedtimer, statictimer;

    /// <summary>
    /// Labels shown next to the countdowns. Update hides each one when its reward is ready.
    /// </summary>
    public Text spins, statics, rewardeds;

    /// <summary>
    /// Reward buttons. Update makes each one interactable only when its cooldown is ready, or for
    /// spin, when DailyBonus.LetsSpin is true.
    /// </summary>
    public Button spin;
    public Button staticb;
    public Button rewarded;
    /// <summary>
    /// Splash overlay shown and hidden through the Invoke calls in Start.
    /// </summary>
    public GameObject SplashScreen;

    public void freepanel()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        freecashpanel.SetActive(true);
    }
    public void backfromfree()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        freecashpanel.SetActive(false);
    }
    /// <summary>
    /// Closes the spin panel as well when it is open, then always closes the reward panel.
    /// </summary>
    public void CashRewardExit()
    {


        buttonSound.GetComponent<AudioSource>().Play();
        if (SPinPanel.activeInHierarchy == true)
        {
            SPinPanel.SetActive(false);
        }
        CashReward_Panel.SetActive(false);
    }


    /// <summary>
    /// Opens the quit confirmation without hiding MainUI. QuitMenuNoButton closes it and shows
    /// MainUI again.
    /// </summary>
    public void QuitButton()
    {
        buttonSound.GetComponent<AudioSource>().Play();
        QuitUI.SetActive(true);

    }
}
