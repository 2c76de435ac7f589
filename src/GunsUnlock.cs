/*
 * Drives a four-gun shop screen. The static counter picks which gun is on show, and Update redraws
 * the whole screen every frame from counter and the PlayerPrefs keys "selectedgun", "gun1" to
 * "gun4" and "cash". Update sets the stat bars, shows the matching gun model and writes the label
 * Buytext. Buy then reads that label back as its state ("BUY…$", "Select" or "Selected") to decide
 * whether to charge cash, unlock a gun or select it. Next and Previous move counter within 1 to 4,
 * back closes the cash panel, and FinallyPLay loads the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunsUnlock : MonoBehaviour
{

    /// <summary>
    /// This label also holds the shop state. Buy compares its text with the exact strings Update
    /// writes, so any change to those strings must be made in both methods.
    /// </summary>
    public Text Buytext;

    /// <summary>
    /// While this panel is active, Update hides every gun model each frame. Buy opens it when cash
    /// is short, and back closes it.
    /// </summary>
    public GameObject GetcashPanel;

    public GameObject selectbtn;

    public GameObject buybtn;

    public GameObject play;

    /// <summary>
    /// Update leaves only the model matching counter active. back reactivates all four, and the
    /// next Update hides the other three again.
    /// </summary>
    public GameObject gun1, gun2, gun3, gun4;


    /// <summary>
    /// Index of the gun on show, from 1 to 4, kept in range only by Next and Previous. Because it
    /// is static, it is shared by all instances and keeps its value across scene loads.
    /// </summary>
    public static int counter = 1;

    public Text price;

    public Text cash;

    /// <summary>
    /// damage through ptani are bar images whose fillAmount, from 0 to 1, Update sets for each gun.
    /// </summary>
    public Image damage;

    public Image range;

    public Image shot;

    public Image scope;

    public Image ptani;

    public Image selected;

    /// <summary>
    /// selected and buy are two images toggled as a pair; Update enables buy only for a gun that is
    /// not yet owned.
    /// </summary>
    public Image buy;


	// Use this for initialization
    void Start()
    {
        // Writes back the stored choice, or 1 when none is stored, so "selectedgun" has a value
        // from the first run on.
        PlayerPrefs.SetInt("selectedgun", PlayerPrefs.GetInt("selectedgun", 1));
        // Gun 1 is marked owned on every start, so the counter 1 branches never show a price.
        PlayerPrefs.SetInt("gun1", 1);
    }

	// Update is called once per frame
    void Update()
    {
        // First pass at play: it is hidden for every gun except gun 1 when gun 1 is selected. The
        // per-gun blocks further down run later in the same frame and turn play back on for an
        // owned, selected gun, so their setting wins.
        if (counter == 1 && (PlayerPrefs.GetInt("selectedgun") == 1))
        {
            play.SetActive(true);
        }
        else if (counter == 2 && (PlayerPrefs.GetInt("selectedgun") == 2))
        {
            play.SetActive(false);
        }
        else if (counter == 3 && (PlayerPrefs.GetInt("selectedgun") == 3))
        {
            play.SetActive(false);
        }
        else if (counter == 4 && (PlayerPrefs.GetInt("selectedgun") == 4))
        {
            play.SetActive(false);
        }
        else
        {
            play.SetActive(false);
        }
        

      

        // PlayerPrefs.GetInt returns 0 for a missing key, so a new player sees 0. F0 prints the
        // integer with no decimals.
        cash.text = PlayerPrefs.GetInt("cash").ToString("F0");

        // Sets the stat bars and model for the gun on show. For example, counter 3 fills damage to
        // 0.7 and scope to 0.8 and leaves only gun3 active.
        if (counter == 1)
        {

            damage.fillAmount = 0.5f;
            range.fillAmount = 0.4f;
            shot.fillAmount = 0.5f;
            scope.fillAmount = 0.6f;
            ptani.fillAmount = 0.3f;

            gun1.SetActive(true);
            gun2.SetActive(false);
            gun3.SetActive(false);
            gun4.SetActive(false);

        }

        if (counter == 2)
        {
            damage.fillAmount = 0.6f;
            range.fillAmount = 0.5f;
            shot.fillAmount = 0.3f;
            scope.fillAmount = 0.4f;
            ptani.fillAmount = 0.6f;

            gun2.SetActive(true);
            gun1.SetActive(false);
            gun3.SetActive(false);
            gun4.SetActive(false);

        }

        if (counter == 3)
        {
            damage.fillAmount = 0.7f;
            range.fillAmount = 0.4f;
            shot.fillAmount = 0.6f;
            scope.fillAmount = 0.8f;
            ptani.fillAmount = 0.4f;

            gun3.SetActive(true);
            gun2.SetActive(false);
            gun1.SetActive(false);
            gun4.SetActive(false);
        }

        if (counter == 4)
        {
            damage.fillAmount = 0.4f;
            range.fillAmount = 0.7f;
            shot.fillAmount = 0.5f;
            scope.fillAmount = 0.9f;
            ptani.fillAmount = 0.5f;

            gun4.SetActive(true);

            gun2.SetActive(false);
            gun3.SetActive(false);
            gun1.SetActive(false);
        }


        // Runs after the per-gun blocks so it overrides them, keeping all models hidden while the
        // cash panel is open.
        if (GetcashPanel.activeInHierarchy)
        {
            gun1.SetActive(false);
            gun2.SetActive(false);
            gun3.SetActive(false);
            gun4.SetActive(false);
        }

       
        // From here on, the label, price and buttons are set per gun. An owned, selected gun reads
        // "Selected" with selectbtn and play shown. An owned, unselected gun reads "Select" with
        // buybtn shown instead. An unowned gun shows its price.
        if (counter == 1 && (PlayerPrefs.GetInt("gun1") == 1))
        {
            price.text = "0";

            if (PlayerPrefs.GetInt("selectedgun") == 1)
            {

                Buytext.text = "Selected";

                selected.enabled = true;
                buy.enabled = false;

                selectbtn.SetActive(true);

                play.SetActive(true);

                buybtn.SetActive(false);

            }
            else
            {
                Buytext.text = "Select";

                selected.enabled = true;
                buy.enabled = false;

                selectbtn.SetActive(false);

                play.SetActive(false);

                buybtn.SetActive(true);

            }
        }

        // Gun 2 costs 10000. When it is not owned, the label carries the price in the exact form
        // Buy checks for.
        if (counter == 2)
        {

            if (PlayerPrefs.GetInt("gun2") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 2)
                {


                    Buytext.text = "Selected";

                    selected.enabled = true;
                    buy.enabled = false;                        

                    selectbtn.SetActive(true);

                    play.SetActive(true);

                    buybtn.SetActive(false);

                }
                else
                {
                    Buytext.text = "Select";

                    selected.enabled = true;
                    buy.enabled = false;

                    selectbtn.SetActive(false);

                    play.SetActive(false);

                    buybtn.SetActive(true);
                }
            }
            else
            {
                // For an unowned gun, only the label, price and images change. selectbtn and
                // buybtn keep the state an earlier frame left, and play is already hidden by the
                // first chain.
                Buytext.text = "BUY10000$";
                price.text = "10000";

                buy.enabled = true;
                selected.enabled = false;

            }
        }

        if (counter == 3)
        {

            if (PlayerPrefs.GetInt("gun3") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 3)
                {


                    Buytext.text = "Selected";


                    selectbtn.SetActive(true);

                    selected.enabled = true;
                    buy.enabled = false;

                    play.SetActive(true);

                    buybtn.SetActive(false);
                }
                else
                {
                    Buytext.text = "Select";

                    selectbtn.SetActive(false);

                    play.SetActive(false);

                    buybtn.SetActive(true);
                }
            }
            else
            {
                // Gun 3 costs 25000 and gun 4 costs 35000, following the same label pattern as gun
                // 2.
                Buytext.text = "BUY25000$";
                price.text = "25000";
                buy.enabled = true;
                selected.enabled = false;
            }
        }

        if (counter == 4)
        {

            if (PlayerPrefs.GetInt("gun4") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 4)
                {


                    Buytext.text = "Selected";
                    selectbtn.SetActive(true);

                    selected.enabled = true;
                    buy.enabled = false;

                    play.SetActive(true);

                    buybtn.SetActive(false);
                }
                else
                {
                    Buytext.text = "Select";

                    selectbtn.SetActive(false);

                    play.SetActive(false);

                    buybtn.SetActive(true);
                }
            }
            else
            {
                Buytext.text = "BUY35000$";

                price.text = "35000";
                selected.enabled = false;
                buy.enabled = true;
            }
        }
        
    }

    /// <summary>
    /// Closes the cash panel and reactivates all four models; on the next frame Update hides all
    /// but the one matching counter.
    /// </summary>
    public void back()
    {
        GetcashPanel.SetActive(false);

        gun1.SetActive(true);
        gun2.SetActive(true);
        gun3.SetActive(true);
        gun4.SetActive(true);

    }

    /// <summary>
    /// Loads build index 21 only when "selectedgun" is at least 1. Start keeps any stored value, so
    /// a stored value below 1 blocks the load.
    /// </summary>
    public void FinallyPLay()
    {
        if (PlayerPrefs.GetInt("selectedgun") >= 1)
        {
            Application.LoadLevel(21);
        }
    }

	/// <summary>
	/// Steps to the next gun, stopping at 4. Update redraws the screen for the new counter on the
	/// following frame.
	/// </summary>
	public void Next()
	{
        if (counter == 4)
	 {
         counter = 4;
	}
         else
	 {
             counter++;
                     
	 }
	}
	 /// <summary>
	 /// Steps back one gun, stopping at 1.
	 /// </summary>
	 public void Previous()
	{
         if (counter == 1)
	 {
         counter = 1;
	}
        else
	{
        counter --;

	}
	}

    /// <summary>
    /// Acts on the gun on show according to the label Update last wrote. A "BUY…$" label tries to
    /// pay, a "Select" label makes that gun the selected one, and "Selected" changes nothing.
    /// </summary>
    public void Buy()
    {

        // Gun 1 is always owned, so the label is recomputed here and, if it reads "Select", gun 1
        // is selected at once.
        if (counter == 1)
        {

            price.text = "0";

            if (PlayerPrefs.GetInt("selectedgun") == 1)
            {

                Buytext.text = "Selected";

            }
            else
            {
                Buytext.text = "Select";

            }

            if (Buytext.text == "Select")
            {
                Buytext.text = "Selected";
                PlayerPrefs.SetInt("selectedgun", 1);


            }

        }



        if (counter == 2)
        {

            // Pays only while the label still shows the price. With cash below 10000, nothing is
            // saved and the cash panel opens instead.
            if (Buytext.text == "BUY10000$")
            {
                price.text = "10000";



                if (PlayerPrefs.GetInt("cash") >= 10000)
                {
                    PlayerPrefs.SetInt("gun2", 1);
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 10000);

                }
                else
                {
                    GetcashPanel.SetActive(true);
                }


            }

           

            // Rechecks ownership right after paying, so a successful purchase falls through to
            // selection in the same click. For example, with 12000 cash, gun2 is stored as owned,
            // cash drops to 2000, the label becomes "Select", and the block below stores 2 as
            // "selectedgun".
            if (PlayerPrefs.GetInt("gun2") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 2)
                {


                    Buytext.text = "Selected";

                }
                else
                {
                    Buytext.text = "Select";
                }
            }

           


            if (Buytext.text == "Select")
            {
                PlayerPrefs.SetInt("selectedgun", 2);
                Buytext.text = "Selected";
                


            }



        }



        if (counter == 3)
        {

            // Same flow at 25000, with the ownership recheck inside the price branch. A label that
            // already reads "Select" skips straight to the selection block below.
            if (Buytext.text == "BUY25000$")
            {
                price.text = "25000";



                if (PlayerPrefs.GetInt("cash") >= 25000)
                {
                    PlayerPrefs.SetInt("gun3", 1);
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 25000);

                }
                else
                {
                    GetcashPanel.SetActive(true);
                }

                if (PlayerPrefs.GetInt("gun3") == 1)
                {
                    price.text = "0";

                    if (PlayerPrefs.GetInt("selectedgun") == 3)
                    {


                        Buytext.text = "Selected";
                    }
                    else
                    {
                        Buytext.text = "Select";
                    }
                }



            }

          

            if (Buytext.text == "Select")
            {
                PlayerPrefs.SetInt("selectedgun", 3);
                Buytext.text = "Selected";


            }



        }



        if (counter == 4)
        {

            // Same flow for gun 4 at 35000.
            if (Buytext.text == "BUY35000$")
            {
                price.text = "35000";
                if (PlayerPrefs.GetInt("cash") >= 35000)
                {
                    PlayerPrefs.SetInt("gun4", 1);
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 35000);

                }
                else
                {
                    GetcashPanel.SetActive(true);

                }

                if (PlayerPrefs.GetInt("gun4") == 1)
                {
                    price.text = "0";

                    if (PlayerPrefs.GetInt("selectedgun") == 4)
                    {


                        Buytext.text = "Selected";
                    }
                    else
                    {
                        Buytext.text = "Select";
                    }
                }
}


            if (Buytext.text == "Select")
            {
                PlayerPrefs.SetInt("selectedgun", 4);
                Buytext.text = "Selected";


            }


        }

    

    }

	 }
