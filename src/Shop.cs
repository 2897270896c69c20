/*
 * Runs an in-game shop with thirteen paid items and two free defaults: cube colors for items 1–10
 * and particle colors for items 11–15. The diamond balance, unlock flags and chosen colors are
 * kept in PlayerPrefs. Tapping an item calls its ConfirmationN method. If the item is already
 * unlocked, that method equips it; if the balance covers the price, it records the item in
 * itemToBuy and opens the shared confirmation panel, and Buy later dispatches on itemToBuy to the
 * matching BuyN. Every purchase or equip writes PlayerPrefs first, then calls SetUnlocks,
 * SetActiveSlots and SetPrices, which rebuild the button tints, price tags, selection markers and
 * red prices from the stored values alone. OpenShopMenu and CloseShopMenu show and hide this
 * object along with three optional effect objects.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every public reference below must be assigned in the Inspector, because the refresh, buy and
/// confirmation methods use them directly. The only references checked for null are goldFlare,
/// diamondFlare and twirlParticle.
/// </summary>
public class Shop : MonoBehaviour
{
    /// <summary>
    /// Buttons exist only for paid items, so the numbering skips 1 and 11. SetUnlocks tints a
    /// button's Image once its unlock flag reads 1.
    /// </summary>
    public GameObject shopButton2;
    public GameObject shopButton3;
    public GameObject shopButton4;
    public GameObject shopButton5;
    public GameObject shopButton6;
    public GameObject shopButton7;
    public GameObject shopButton8;
    public GameObject shopButton9;
    public GameObject shopButton10;
    public GameObject shopButton12;
    public GameObject shopButton13;
    public GameObject shopButton14;
    public GameObject shopButton15;

    /// <summary>
    /// Prices in diamonds, set in the Inspector because nothing here assigns them. They are
    /// compared against the PlayerPrefs key totalDiamonds and subtracted from it on purchase.
    /// </summary>
    public int price2;
    public int price3;
    public int price4;
    public int price5;
    public int price6;
    public int price7;
    public int price8;
    public int price9;
    public int price10;
    public int price12;
    public int price13;
    public int price14;
    public int price15;

    /// <summary>
    /// Labels that SetPrices fills with the matching price and tints red when that price exceeds
    /// the stored balance.
    /// </summary>
    public Text pricetext2;
    public Text pricetext3;
    public Text pricetext4;
    public Text pricetext5;
    public Text pricetext6;
    public Text pricetext7;
    public Text pricetext8;
    public Text pricetext9;
    public Text pricetext10;
    public Text pricetext12;
    public Text pricetext13;
    public Text pricetext14;
    public Text pricetext15;

    /// <summary>
    /// Price tag objects that SetUnlocks hides once the item's unlock flag is 1. Nothing in this
    /// class shows them again.
    /// </summary>
    public GameObject pricebutton2;
    public GameObject pricebutton3;
    public GameObject pricebutton4;
    public GameObject pricebutton5;
    public GameObject pricebutton6;
    public GameObject pricebutton7;
    public GameObject pricebutton8;
    public GameObject pricebutton9;
    public GameObject pricebutton10;
    public GameObject pricebutton12;
    public GameObject pricebutton13;
    public GameObject pricebutton14;
    public GameObject pricebutton15;

    /// <summary>
    /// Selection markers for all fifteen items, including the free items 1 and 11. active1–active10
    /// follow cubeColor 0–9, and active11–active15 follow particleColor 0–4.
    /// </summary>
    public GameObject active1;
    public GameObject active2;
    public GameObject active3;
    public GameObject active4;
    public GameObject active5;
    public GameObject active6;
    public GameObject active7;
    public GameObject active8;
    public GameObject active9;
    public GameObject active10;
    public GameObject active11;
    public GameObject active12;
    public GameObject active13;
    public GameObject active14;
    public GameObject active15;

    /// <summary>
    /// One image per paid item inside the shared confirmation panel. A ConfirmationN method hides
    /// them all through DeactivateAllConfImages and then shows only its own image.
    /// </summary>
    public GameObject confirmationImage2;
    public GameObject confirmationImage3;
    public GameObject confirmationImage4;
    public GameObject confirmationImage5;
    public GameObject confirmationImage6;
    public GameObject confirmationImage7;
    public GameObject confirmationImage8;
    public GameObject confirmationImage9;
    public GameObject confirmationImage10;
    public GameObject confirmationImage12;
    public GameObject confirmationImage13;
    public GameObject confirmationImage14;
    public GameObject confirmationImage15;


    /// <summary>
    /// Each effect is played by the matching BuyN after a purchase has been stored.
    /// </summary>
    public ParticleSystem flashParticle2;
    public ParticleSystem flashParticle3;
    public ParticleSystem flashParticle4;
    public ParticleSystem flashParticle5;
    public ParticleSystem flashParticle6;
    public ParticleSystem flashParticle7;
    public ParticleSystem flashParticle8;
    public ParticleSystem flashParticle9;
    public ParticleSystem flashParticle10;
    public ParticleSystem flashParticle12;
    public ParticleSystem flashParticle13;
    public ParticleSystem flashParticle14;
    public ParticleSystem flashParticle15;




    /// <summary>
    /// Shared purchase dialog, opened by ConfirmationN and closed by BuyN or CloseConfirmation.
    /// </summary>
    public GameObject shopConfirmation;
    /// <summary>
    /// Both labels receive the same price string each time the dialog opens.
    /// </summary>
    public Text confirmationAmount;
    public Text confirmationShadowAmount;
    /// <summary>
    /// Number of the item waiting for confirmation. Only Confirmation2–Confirmation15 write it and
    /// only Buy reads it, so Buy acts on whichever item opened the dialog last. The values 1 and 11
    /// are never stored here.
    /// </summary>
    public int itemToBuy;

    /// <summary>
    /// Overwritten in Start from this GameObject's own components, so an Inspector value here does
    /// not survive. Buy plays it first.
    /// </summary>
    public AudioSource asource;
    /// <summary>
    /// Optional effect objects that are hidden while the shop is open and shown again on close; any
    /// of them may be left unassigned.
    /// </summary>
    public GameObject twirlParticle;
    public GameObject goldFlare;
    public GameObject diamondFlare;



    // Start is called before the first frame update
    void Start()
    {
        // An AudioSource must sit on the same GameObject, because Buy calls Play on this reference
        // without checking it.
        asource = GetComponent<AudioSource>();
        // Builds the whole UI from PlayerPrefs. On a first run every key reads as 0, so nothing is
        // unlocked and slots 1 and 11 are the selected ones.
        SetPrices();
        SetUnlocks();
        SetActiveSlots();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Writes each paid item's price into its label and turns the label red (1, 0.2, 0.2) when the
    /// price is above the stored balance. The balance is reread for each item. Example: with
    /// totalDiamonds 150, a price of 200 turns red and a price of 100 is left alone. BuyN calls
    /// this after subtracting, so the tints reflect the new balance.
    /// </summary>
    public void SetPrices()
    {
        // Concatenating with a string turns the int into its decimal text, so 250 becomes "250".
        pricetext2.text = "" + price2;
        // The test is strictly greater than, so a price equal to the balance stays untinted. That
        // matches the >= test in ConfirmationN, which lets the player buy such an item.
        if(price2 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext2.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext3.text = "" + price3;
        if (price3 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext3.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext4.text = "" + price4;
        if (price4 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext4.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext5.text = "" + price5;
        if (price5 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext5.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext6.text = "" + price6;
        if (price6 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext6.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext7.text = "" + price7;
        if (price7 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext7.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext8.text = "" + price8;
        if (price8 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext8.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext9.text = "" + price9;
        if (price9 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext9.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext10.text = "" + price10;
        if (price10 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext10.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext12.text = "" + price12;
        if (price12 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext12.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext13.text = "" + price13;
        if (price13 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext13.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext14.text = "" + price14;
        if (price14 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext14.color = new Color(1f, 0.2f, 0.2f, 1);
        }
        pricetext15.text = "" + price15;
        if (price15 > PlayerPrefs.GetInt("totalDiamonds"))
        {
            pricetext15.color = new Color(1f, 0.2f, 0.2f, 1);
        }
    }

    /// <summary>
    /// Applies the unlock flags. A flag of exactly 1 makes the button fully opaque and hides its
    /// price tag: white for cubes 2–10, green (0, 1, 0.38) for particles 2–5. Any other value,
    /// including the missing-key default 0, leaves the button as the scene set it up. Nothing here
    /// relocks an item, so calling it again only reapplies what is already shown.
    /// </summary>
    public void SetUnlocks()
    {
        if(PlayerPrefs.GetInt("cube2Unlocked") == 1)
        {
            shopButton2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube3Unlocked") == 1)
        {
            shopButton3.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube4Unlocked") == 1)
        {
            shopButton4.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube5Unlocked") == 1)
        {
            shopButton5.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube6Unlocked") == 1)
        {
            shopButton6.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube7Unlocked") == 1)
        {
            shopButton7.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube8Unlocked") == 1)
        {
            shopButton8.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube9Unlocked") == 1)
        {
            shopButton9.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cube10Unlocked") == 1)
        {
            shopButton10.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            pricebutton10.SetActive(false);
        }
        // The particle flags are numbered 2–5 but drive buttons 12–15, so particleNUnlocked
        // belongs to shop item N+10.
        if (PlayerPrefs.GetInt("particle2Unlocked") == 1)
        {
            shopButton12.GetComponent<Image>().color = new Color(0f, 1f, 0.38f, 1f);
            pricebutton12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("particle3Unlocked") == 1)
        {
            shopButton13.GetComponent<Image>().color = new Color(0f, 1f, 0.38f, 1f);
            pricebutton13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("particle4Unlocked") == 1)
        {
            shopButton14.GetComponent<Image>().color = new Color(0f, 1f, 0.38f, 1f);
            pricebutton14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("particle5Unlocked") == 1)
        {
            shopButton15.GetComponent<Image>().color = new Color(0f, 1f, 0.38f, 1f);
            pricebutton15.SetActive(false);
        }
    }

    /// <summary>
    /// Shows one cube marker and one particle marker from the stored selections: cubeColor k shows
    /// active(k+1) and particleColor k shows active(k+11). Each branch rereads its key, and the
    /// conditions within a group exclude each other, so at most one branch per group runs. A value
    /// outside 0–9 or 0–4 matches no branch and leaves that group's markers as they were.
    /// </summary>
    public void SetActiveSlots()
    {
        // Example: cubeColor 3, stored by Buy4 or Confirmation4, matches only the branch that
        // enables active4 and clears the other nine.
        if (PlayerPrefs.GetInt("cubeColor") == 0)
        {
            active1.SetActive(true);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if(PlayerPrefs.GetInt("cubeColor") == 1)
        {
            active1.SetActive(false);
            active2.SetActive(true);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 2)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(true);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 3)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(true);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 4)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(true);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 5)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(true);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 6)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(true);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 7)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(true);
            active9.SetActive(false);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 8)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(true);
            active10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cubeColor") == 9)
        {
            active1.SetActive(false);
            active2.SetActive(false);
            active3.SetActive(false);
            active4.SetActive(false);
            active5.SetActive(false);
            active6.SetActive(false);
            active7.SetActive(false);
            active8.SetActive(false);
            active9.SetActive(false);
            active10.SetActive(true);
        }


        // The particle group is checked whatever the cube result was, so both groups are refreshed
        // on every call.
        if (PlayerPrefs.GetInt("particleColor") == 0)
        {
            active11.SetActive(true);
            active12.SetActive(false);
            active13.SetActive(false);
            active14.SetActive(false);
            active15.SetActive(false);
        }

        if (PlayerPrefs.GetInt("particleColor") == 1)
        {
            active11.SetActive(false);
            active12.SetActive(true);
            active13.SetActive(false);
            active14.SetActive(false);
            active15.SetActive(false);
        }

        if (PlayerPrefs.GetInt("particleColor") == 2)
        {
            active11.SetActive(false);
            active12.SetActive(false);
            active13.SetActive(true);
            active14.SetActive(false);
            active15.SetActive(false);
        }

        if (PlayerPrefs.GetInt("particleColor") == 3)
        {
            active11.SetActive(false);
            active12.SetActive(false);
            active13.SetActive(false);
            active14.SetActive(true);
            active15.SetActive(false);
        }

        if (PlayerPrefs.GetInt("particleColor") == 4)
        {
            active11.SetActive(false);
            active12.SetActive(false);
            active13.SetActive(false);
            active14.SetActive(false);
            active15.SetActive(true);
        }
    }

    /// <summary>
    /// Handler for the dialog's confirm action. It plays the click sound, then runs the BuyN that
    /// matches itemToBuy. It does not check the balance or unlock flag again; ConfirmationN checked
    /// both before it opened the dialog. If itemToBuy holds 0 (the field default), 1, 11 or any
    /// unlisted value, only the sound plays.
    /// </summary>
    public void Buy()
    {
        asource.Play();
        if (itemToBuy == 2)
        {
            Buy2();
        }

        if (itemToBuy == 3)
        {
            Buy3();
        }

        if (itemToBuy == 4)
        {
            Buy4();
        }

        if (itemToBuy == 5)
        {
            Buy5();
        }

        if (itemToBuy == 6)
        {
            Buy6();
        }

        if (itemToBuy == 7)
        {
            Buy7();
        }

        if (itemToBuy == 8)
        {
            Buy8();
        }

        if (itemToBuy == 9)
        {
            Buy9();
        }

        if (itemToBuy == 10)
        {
            Buy10();
        }

        if (itemToBuy == 12)
        {
            Buy12();
        }

        if (itemToBuy == 13)
        {
            Buy13();
        }

        if (itemToBuy == 14)
        {
            Buy14();
        }

        if (itemToBuy == 15)
        {
            Buy15();
        }
    }

    /// <summary>
    /// Free default cube. Stores cubeColor and trailColor 0 without charging or touching any unlock
    /// flag, then refreshes all three views.
    /// </summary>
    public void Buy1()
    {
        PlayerPrefs.SetInt("cubeColor", 0);
        PlayerPrefs.SetInt("trailColor", 0);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
    }

    /// <summary>
    /// Charges price2, selects cube index 1 for both cube and trail, and sets cube2Unlocked so
    /// later taps only equip the item. Example: a balance of 500 and a price2 of 200 store 300.
    /// PlayerPrefs is written before the refresh calls because they read their state from it.
    /// </summary>
    public void Buy2()
    {
        // Reads and rewrites the balance in one statement. Confirmation2 required balance >=
        // price2 before itemToBuy could become 2.
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price2);
        PlayerPrefs.SetInt("cubeColor", 1);
        PlayerPrefs.SetInt("trailColor", 1);
        PlayerPrefs.SetInt("cube2Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        // The dialog closes only after the stores and refreshes, and the item's flash effect plays
        // last.
        shopConfirmation.SetActive(false);

        flashParticle2.Play();
    }

    /// <summary>
    /// Same sequence as Buy2 for item 3: charges price3, selects index 2 and sets cube3Unlocked.
    /// </summary>
    public void Buy3()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price3);
        PlayerPrefs.SetInt("cubeColor", 2);
        PlayerPrefs.SetInt("trailColor", 2);
        PlayerPrefs.SetInt("cube3Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle3.Play();
    }

    /// <summary>
    /// Same sequence for item 4: charges price4, selects index 3 and sets cube4Unlocked.
    /// </summary>
    public void Buy4()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price4);
        PlayerPrefs.SetInt("cubeColor", 3);
        PlayerPrefs.SetInt("trailColor", 3);
        PlayerPrefs.SetInt("cube4Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle4.Play();
    }

    /// <summary>
    /// Same sequence for item 5: charges price5, selects index 4 and sets cube5Unlocked.
    /// </summary>
    public void Buy5()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price5);
        PlayerPrefs.SetInt("cubeColor", 4);
        PlayerPrefs.SetInt("trailColor", 4);
        PlayerPrefs.SetInt("cube5Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle5.Play();
    }

    /// <summary>
    /// Same sequence for item 6: charges price6, selects index 5 and sets cube6Unlocked.
    /// </summary>
    public void Buy6()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price6);
        PlayerPrefs.SetInt("cubeColor", 5);
        PlayerPrefs.SetInt("trailColor", 5);
        PlayerPrefs.SetInt("cube6Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle6.Play();
    }

    /// <summary>
    /// Same sequence for item 7: charges price7, selects index 6 and sets cube7Unlocked.
    /// </summary>
    public void Buy7()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price7);
        PlayerPrefs.SetInt("cubeColor", 6);
        PlayerPrefs.SetInt("trailColor", 6);
        PlayerPrefs.SetInt("cube7Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle7.Play();
    }

    /// <summary>
    /// Same sequence for item 8: charges price8, selects index 7 and sets cube8Unlocked.
    /// </summary>
    public void Buy8()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price8);
        PlayerPrefs.SetInt("cubeColor", 7);
        PlayerPrefs.SetInt("trailColor", 7);
        PlayerPrefs.SetInt("cube8Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle8.Play();
    }

    /// <summary>
    /// Same sequence for item 9: charges price9, selects index 8 and sets cube9Unlocked.
    /// </summary>
    public void Buy9()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price9);
        PlayerPrefs.SetInt("cubeColor", 8);
        PlayerPrefs.SetInt("trailColor", 8);
        PlayerPrefs.SetInt("cube9Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle9.Play();
    }

    /// <summary>
    /// Same sequence for item 10, the last cube: charges price10, selects index 9 (marker active10)
    /// and sets cube10Unlocked.
    /// </summary>
    public void Buy10()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price10);
        PlayerPrefs.SetInt("cubeColor", 9);
        PlayerPrefs.SetInt("trailColor", 9);
        PlayerPrefs.SetInt("cube10Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle10.Play();
    }

    /// <summary>
    /// Free default particle. Stores particleColor 0 and leaves the cube and trail choices
    /// untouched.
    /// </summary>
    public void Buy11()
    {
        PlayerPrefs.SetInt("particleColor", 0);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
    }

    /// <summary>
    /// Particle purchases follow Buy2's pattern but write only particleColor, not trailColor. Item
    /// 12 charges price12, selects index 1 and sets particle2Unlocked.
    /// </summary>
    public void Buy12()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price12);
        PlayerPrefs.SetInt("particleColor", 1);
        PlayerPrefs.SetInt("particle2Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle12.Play();
    }

    /// <summary>
    /// Item 13: charges price13, selects particle index 2 and sets particle3Unlocked.
    /// </summary>
    public void Buy13()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price13);
        PlayerPrefs.SetInt("particleColor", 2);
        PlayerPrefs.SetInt("particle3Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle13.Play();
    }

    /// <summary>
    /// Item 14: charges price14, selects particle index 3 and sets particle4Unlocked.
    /// </summary>
    public void Buy14()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price14);
        PlayerPrefs.SetInt("particleColor", 3);
        PlayerPrefs.SetInt("particle4Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle14.Play();
    }

    /// <summary>
    /// Item 15: charges price15, selects particle index 4 (marker active15) and sets
    /// particle5Unlocked.
    /// </summary>
    public void Buy15()
    {
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - price15);
        PlayerPrefs.SetInt("particleColor", 4);
        PlayerPrefs.SetInt("particle5Unlocked", 1);
        SetUnlocks();
        SetActiveSlots();
        SetPrices();
        shopConfirmation.SetActive(false);

        flashParticle15.Play();
    }

    /// <summary>
    /// Shows each assigned effect object again, then deactivates this GameObject. The null checks
    /// let any of the three be left empty.
    /// </summary>
    public void CloseShopMenu()
    {
        if (goldFlare != null)
        {
            goldFlare.SetActive(true);
        }

        if (diamondFlare != null)
        {
            diamondFlare.SetActive(true);
        }

        if (twirlParticle != null)
        {
            twirlParticle.SetActive(true);
        }

        // Other scripts or buttons can still call OpenShopMenu on this component after its
        // GameObject is deactivated.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Does the reverse of CloseShopMenu: hides the assigned effect objects, then activates this
    /// GameObject. If the object has never been active before, this activation is what runs Start
    /// and builds the UI.
    /// </summary>
    public void OpenShopMenu()
    {
        if (goldFlare != null)
        {
            goldFlare.SetActive(false);
        }

        if (diamondFlare != null)
        {
            diamondFlare.SetActive(false);
        }

        if (twirlParticle != null)
        {
            twirlParticle.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Equips the free cube straight away with no dialog. Unlike Buy1, it does not call SetPrices,
    /// because the balance is unchanged.
    /// </summary>
    public void Confirmation1()
    {
        PlayerPrefs.SetInt("cubeColor", 0);
        PlayerPrefs.SetInt("trailColor", 0);
        SetUnlocks();
        SetActiveSlots();
    }

    /// <summary>
    /// Tap handler for item 2, with three outcomes. If the item is locked and affordable, it stores
    /// itemToBuy 2, shows price2 and opens the dialog with only image 2 visible. If the item is
    /// unlocked, it equips cube index 1 at once. If it is locked and too expensive, nothing
    /// happens. The two ifs cannot both run, because one needs the flag != 1 and the other needs it
    /// == 1.
    /// </summary>
    public void Confirmation2()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price2 && PlayerPrefs.GetInt("cube2Unlocked") != 1)
        {
            itemToBuy = 2;
            confirmationAmount.text = "" + price2;
            confirmationShadowAmount.text = "" + price2;
            // The panel is shared, so any image left from an earlier item is hidden before the
            // panel opens.
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage2.SetActive(true);
        }
        // An owned item is selected free of charge and without confirmation.
        if (PlayerPrefs.GetInt("cube2Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 1);
            PlayerPrefs.SetInt("trailColor", 1);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same three-way handling as Confirmation2 for item 3, using price3, cube3Unlocked and index
    /// 2.
    /// </summary>
    public void Confirmation3()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price3 && PlayerPrefs.GetInt("cube3Unlocked") != 1)
        {
            itemToBuy = 3;
            confirmationAmount.text = "" + price3;
            confirmationShadowAmount.text = "" + price3;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("cube3Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 2);
            PlayerPrefs.SetInt("trailColor", 2);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 4, using price4, cube4Unlocked and index 3.
    /// </summary>
    public void Confirmation4()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price4 && PlayerPrefs.GetInt("cube4Unlocked") != 1)
        {
            itemToBuy = 4;
            confirmationAmount.text = "" + price4;
            confirmationShadowAmount.text = "" + price4;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube4Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 3);
            PlayerPrefs.SetInt("trailColor", 3);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 5, using price5, cube5Unlocked and index 4.
    /// </summary>
    public void Confirmation5()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price5 && PlayerPrefs.GetInt("cube5Unlocked") != 1)
        {
            itemToBuy = 5;
            confirmationAmount.text = "" + price5;
            confirmationShadowAmount.text = "" + price5;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube5Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 4);
            PlayerPrefs.SetInt("trailColor", 4);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 6, using price6, cube6Unlocked and index 5.
    /// </summary>
    public void Confirmation6()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price6 && PlayerPrefs.GetInt("cube6Unlocked") != 1)
        {
            itemToBuy = 6;
            confirmationAmount.text = "" + price6;
            confirmationShadowAmount.text = "" + price6;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube6Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 5);
            PlayerPrefs.SetInt("trailColor", 5);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 7, using price7, cube7Unlocked and index 6.
    /// </summary>
    public void Confirmation7()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price7 && PlayerPrefs.GetInt("cube7Unlocked") != 1)
        {
            itemToBuy = 7;
            confirmationAmount.text = "" + price7;
            confirmationShadowAmount.text = "" + price7;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube7Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 6);
            PlayerPrefs.SetInt("trailColor", 6);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 8, using price8, cube8Unlocked and index 7.
    /// </summary>
    public void Confirmation8()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price8 && PlayerPrefs.GetInt("cube8Unlocked") != 1)
        {
            itemToBuy = 8;
            confirmationAmount.text = "" + price8;
            confirmationShadowAmount.text = "" + price8;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube8Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 7);
            PlayerPrefs.SetInt("trailColor", 7);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 9, using price9, cube9Unlocked and index 8.
    /// </summary>
    public void Confirmation9()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price9 && PlayerPrefs.GetInt("cube9Unlocked") != 1)
        {
            itemToBuy = 9;
            confirmationAmount.text = "" + price9;
            confirmationShadowAmount.text = "" + price9;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube9Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 8);
            PlayerPrefs.SetInt("trailColor", 8);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same handling for item 10, using price10, cube10Unlocked and index 9.
    /// </summary>
    public void Confirmation10()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price10 && PlayerPrefs.GetInt("cube10Unlocked") != 1)
        {
            itemToBuy = 10;
            confirmationAmount.text = "" + price10;
            confirmationShadowAmount.text = "" + price10;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage10.SetActive(true);
        }
        if (PlayerPrefs.GetInt("cube10Unlocked") == 1)
        {
            PlayerPrefs.SetInt("cubeColor", 9);
            PlayerPrefs.SetInt("trailColor", 9);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Free particle default. Stores particleColor 0 with no dialog and no price refresh.
    /// </summary>
    public void Confirmation11()
    {
        PlayerPrefs.SetInt("particleColor", 0);
        SetUnlocks();
        SetActiveSlots();
    }

    /// <summary>
    /// Particle version of the pattern. It opens the dialog for item 12, or, when particle2Unlocked
    /// is 1, stores only particleColor 1 and leaves trailColor alone.
    /// </summary>
    public void Confirmation12()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price12 && PlayerPrefs.GetInt("particle2Unlocked") != 1)
        {
            itemToBuy = 12;
            confirmationAmount.text = "" + price12;
            confirmationShadowAmount.text = "" + price12;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage12.SetActive(true);
        }
        if (PlayerPrefs.GetInt("particle2Unlocked") == 1)
        {
            PlayerPrefs.SetInt("particleColor", 1);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same particle handling for item 13, using price13, particle3Unlocked and index 2.
    /// </summary>
    public void Confirmation13()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price13 && PlayerPrefs.GetInt("particle3Unlocked") != 1)
        {
            itemToBuy = 13;
            confirmationAmount.text = "" + price13;
            confirmationShadowAmount.text = "" + price13;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage13.SetActive(true);
        }
        if (PlayerPrefs.GetInt("particle3Unlocked") == 1)
        {
            PlayerPrefs.SetInt("particleColor", 2);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same particle handling for item 14, using price14, particle4Unlocked and index 3.
    /// </summary>
    public void Confirmation14()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price14 && PlayerPrefs.GetInt("particle4Unlocked") != 1)
        {
            itemToBuy = 14;
            confirmationAmount.text = "" + price14;
            confirmationShadowAmount.text = "" + price14;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage14.SetActive(true);
        }
        if (PlayerPrefs.GetInt("particle4Unlocked") == 1)
        {
            PlayerPrefs.SetInt("particleColor", 3);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Same particle handling for item 15, using price15, particle5Unlocked and index 4.
    /// </summary>
    public void Confirmation15()
    {
        if (PlayerPrefs.GetInt("totalDiamonds") >= price15 && PlayerPrefs.GetInt("particle5Unlocked") != 1)
        {
            itemToBuy = 15;
            confirmationAmount.text = "" + price15;
            confirmationShadowAmount.text = "" + price15;
            DeactivateAllConfImages();
            shopConfirmation.SetActive(true);
            confirmationImage15.SetActive(true);
        }
        if (PlayerPrefs.GetInt("particle5Unlocked") == 1)
        {
            PlayerPrefs.SetInt("particleColor", 4);
            SetUnlocks();
            SetActiveSlots();
        }
    }

    /// <summary>
    /// Cancels a pending purchase by hiding the dialog. itemToBuy keeps its value until the next
    /// ConfirmationN overwrites it.
    /// </summary>
    public void CloseConfirmation()
    {
        shopConfirmation.SetActive(false);
    }

    /// <summary>
    /// Hides the images for all thirteen paid items so that the image shown next is the only one
    /// visible; the free items have no image.
    /// </summary>
    public void DeactivateAllConfImages()
    {
        confirmationImage2.SetActive(false);
        confirmationImage3.SetActive(false);
        confirmationImage4.SetActive(false);
        confirmationImage5.SetActive(false);
        confirmationImage6.SetActive(false);
        confirmationImage7.SetActive(false);
        confirmationImage8.SetActive(false);
        confirmationImage9.SetActive(false);
        confirmationImage10.SetActive(false);
        confirmationImage12.SetActive(false);
        confirmationImage13.SetActive(false);
        confirmationImage14.SetActive(false);
        confirmationImage15.SetActive(false);
    }

}
