/*
 * Drives the result screen's count-up of gold and diamonds. Awake resets the static flags and
 * counters and copies the run's totals from Score. Update then starts CountScore once, guarded by
 * hasCounted, and starts CountBonusScore once other code sets startBonus. CountScore ticks gold
 * up, then diamonds, sets the star flag matching Score.starsCollected, raises counterReady and
 * adds the run's gold and diamonds to the totals saved in PlayerPrefs. CountBonusScore counts a
 * second pass as large as the gold score, adds it into Score.currentScore and raises
 * bonusCounterReady when done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class EndScore : MonoBehaviour {

	float endPercentage;
	float endDiamondPercentage;
    /// <summary>
    /// Static so other scripts can read the count's progress; Awake resets it because static values
    /// carry over from one scene load to the next.
    /// </summary>
    public static int counter = 0;
    public static int diamondCounter = 0;
    float cScore;
    float cDiamondScore;
    float cScoreBonus;
    float mScore;
    float mDiamondScore;
    public bool hasCounted = false;
    public bool hasCountedBonus = false;

    public  static bool oneStar = false;
    public  static bool twoStar = false;
    public  static bool threeStar = false;
    private Text text;
    private Text diamondText;
    private AudioSource aSource;
	//result screen
	//display gold gained
    public static int bonusCounter = 0;
    public static bool counterReady = false;
    public static bool bonusCounterReady = false;
    public static bool startBonus = false;
    public float originalPitch;
    public static int starCount;

	/// <summary>
	/// The reset has to run here, before Update starts either coroutine, so a new result screen
	/// never sees the previous run's flags or counts. The scene needs a GameObject named
	/// DiamondScore with a Text, and this object needs its own Text and AudioSource.
	/// </summary>
	void Awake(){
        starCount = 0;
        oneStar = false;
        twoStar = false;
        threeStar = false;
        startBonus = false;
        counter = 0;
        diamondCounter = 0;
        bonusCounter = 0;
        counterReady = false;
        bonusCounterReady = false;
        hasCounted = false;
        hasCountedBonus = false;
        aSource = this.gameObject.GetComponent<AudioSource>();
        cScore = Score.currentScore;
        cDiamondScore = Score.currentDiamondScore;
        mScore = Score.maxScore;
        mDiamondScore = Score.maxDiamondScore;
        text = GetComponent<Text>();
        diamondText = GameObject.Find("DiamondScore").GetComponent<Text>();
        text.color = new Color(1f, 1f, 1f, 1f);
        diamondText.color = new Color(1f, 1f, 1f, 1f);
        originalPitch = aSource.pitch;
        text.text = string.Empty;
        diamondText.text = string.Empty;
    }

    void Update()
    {
        starCount = Score.starsCollected;
        endPercentage = cScore/ mScore;
        endDiamondPercentage = cDiamondScore / mDiamondScore;

        // StartCoroutine runs CountScore up to its first yield right away, and that sets
        // hasCounted, so later frames start no second count.
        if (!hasCounted){
            StartCoroutine(CountScore());
        }

        if(!hasCountedBonus && startBonus)
        {
            StartCoroutine(CountBonusScore());
        }

    }

    IEnumerator CountScore ()
    {
        hasCounted = true;

        // The step shrinks as the gap closes. With cScore 1234, three steps of 100 reach 300 (gap
        // 934), steps of 10 bring the gap down to 44, steps of 5 to 9, and steps of 1 land exactly
        // on 1234.
        while (counter < cScore)
        {
            if(cScore - counter < 10)
            {
                counter += 1;
            }
            else if(cScore - counter <50 && cScore - counter >= 10)
            {
                counter += 5;
            }
            else if(cScore - counter < 1000 && cScore - counter >= 50)
            {
                counter += 10;
                
            }
            else if (cScore - counter >= 1000)
            {
                counter += 100;
            }
            text.text = string.Empty + counter;
            aSource.Play();
            // Pitch rises by 0.05 on every tick and goes back to originalPitch only after the loop
            // ends.
            aSource.pitch = aSource.pitch + 0.05f;
            yield return new WaitForSeconds(0.01f);
        }

        aSource.pitch = originalPitch;


        // Diamonds tick every 0.1 s instead of 0.01 s, and each step is at most 10.
        while (diamondCounter < cDiamondScore)
        {
            if (cDiamondScore - diamondCounter < 10)
            {
                diamondCounter += 1;
            }
            else if (cDiamondScore - diamondCounter < 50 && cDiamondScore - diamondCounter >= 10)
            {
                diamondCounter += 5;
            }
            else
            {
                diamondCounter += 10;
            }
       
            diamondText.text = string.Empty + diamondCounter;
            aSource.Play();
            aSource.pitch = aSource.pitch + 0.05f;
            yield return new WaitForSeconds(0.1f);
        }

        // Only the flag matching the exact star count is set; a count outside 1 to 3 sets none.
        if(starCount == 1)
        {
            oneStar = true;
        }
        if (starCount == 2)
        {
            twoStar = true;
        }
        if (starCount == 3)
        {
            threeStar = true;
        }
        // With no diamonds the loop above never runs, so the text is filled in here instead of
        // staying empty.
        if (cDiamondScore == 0f)
        {
            diamondText.text = " 0";
        }
        counterReady = true;
        PlayerPrefs.SetInt("totalGold", PlayerPrefs.GetInt("totalGold") + Score.currentScore); //allows us to save the final score obtained
        PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") + Score.currentDiamondScore);
        
    }

    IEnumerator CountBonusScore()
    {
        // This runs before the loop, so the amount saved is currentScore as it stands when the
        // bonus starts.
        PlayerPrefs.SetInt("totalGold", PlayerPrefs.GetInt("totalGold") + Score.currentScore); //allows us to save the final score obtained
        hasCountedBonus = true;
        // cScoreBonus equals the gold already counted. The text shows cScore plus bonusCounter, so
        // the displayed figure ends at twice cScore, and currentScore grows by the same steps.
        cScoreBonus = cScore;
        aSource.pitch = originalPitch; 
        while (bonusCounter < cScoreBonus)
        {
            if (cScoreBonus - bonusCounter < 10)
            {
                bonusCounter += 1;
                Score.currentScore += 1;
            }
            else if (cScoreBonus - bonusCounter < 50 && cScoreBonus - bonusCounter >= 10)
            {
                bonusCounter += 5;
                Score.currentScore += 5;
            }
            else if (cScoreBonus - bonusCounter < 1000 && cScoreBonus - bonusCounter >= 50)
            {
                bonusCounter += 10;
                Score.currentScore += 10;
            }
            else if (cScoreBonus - bonusCounter >= 1000)
            {
                bonusCounter += 100;
                Score.currentScore += 100;
            }
            text.text = string.Empty + (bonusCounter + cScore);
            aSource.Play();
            aSource.pitch = aSource.pitch + 0.05f;
            yield return new WaitForSeconds(0.01f);
        }
        bonusCounterReady = true;
    }
}
