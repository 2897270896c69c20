/*
 * Runs the end-of-level results panel. On start it hides and shrinks its stars and buttons, then
 * waits until EndScore.counterReady is set and plays a star sequence or a failure message. Update
 * starts a coroutine for each star flag EndScore sets. Each coroutine marks its HasAnimated flags
 * before its first wait, so it is not started again on the next frame. The star coroutines also
 * save progress to PlayerPrefs, keeping the best star count per scene.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;

public class ShowStars : MonoBehaviour {
    private Animation menuAnimation;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject button1;
    public GameObject button2;
    public Animation star1Animation;
    public Animation star2Animation;
    public Animation star3Animation;
    public Animation button1Animation;
    public Animation button2Animation;
    public bool FailedHasAnimated;
    public bool star1HasAnimated;
    public bool star2HasAnimated;
    public bool star3HasAnimated;
    public GameObject starFlash;
    public Text text;
    public AudioSource audioSource;
    public AudioClip star1Audio;
    public AudioClip star2Audio;
    public AudioClip star3Audio;
    private GameObject music;
    public GameObject levelEnd;
    public GameObject doubleButton;
    public GameObject perfectScore;
    public GameObject reminder;

    // Use this for initialization
    void Start () {
        levelEnd = GameObject.Find("LevelEnd");
        music = GameObject.Find("GameMusic");
        reminder.SetActive(false);
        audioSource = GetComponent<AudioSource>();
        text = text.GetComponent<Text> ();
        doubleButton.SetActive(false);
        // Zero scale hides the stars and buttons until their animations grow them; the coroutines
        // activate each object just before playing its animation.
        star1.GetComponent<RectTransform>().transform.localScale = new Vector3(0, 0, 0);
        star2.GetComponent<RectTransform>().transform.localScale = new Vector3(0, 0, 0);
        star3.GetComponent<RectTransform>().transform.localScale = new Vector3(0, 0, 0);
        button1.GetComponent<RectTransform>().transform.localScale = new Vector3(0, 0, 0);
        button2.GetComponent<RectTransform>().transform.localScale = new Vector3(0, 0, 0);

        menuAnimation = GetComponent<Animation>();

        menuAnimation.Play();
        // Starts a partial fade of the GameMusic object's volume through BGSound; if no GameMusic
        // object exists in the scene, this Start throws.
        StartCoroutine(music.GetComponent<BGSound>().FadeMusicOutPartially());

        star1HasAnimated = false;
        star2HasAnimated = false;
        star3HasAnimated = false;
        FailedHasAnimated = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (EndScore.counterReady)
        {
            if (EndScore.oneStar && !star1HasAnimated)
            {
                StartCoroutine(ShowOneStar());
            }
            if (EndScore.twoStar && !star2HasAnimated)
            {
                StartCoroutine(ShowTwoStar());
            }
            if (EndScore.threeStar && !star3HasAnimated)
            {
                StartCoroutine(ShowThreeStar());
            }
            // Failure is shown only when EndScore reports no stars at all.
            if (!EndScore.oneStar && !EndScore.twoStar && !EndScore.threeStar && !FailedHasAnimated)
            {
                StartCoroutine(ShowFailed());
            }
        }

    } 

    IEnumerator ShowOneStar()
    {
        
        // Sets the key named by LevelEnd.levelName to 1, then raises the scene's "_stars" record
        // only when this result beats it. GetInt yields 0 for a missing key, so a first clear
        // always stores its count. Example: a saved 3 stays 3 after a one-star run.
        PlayerPrefs.SetInt(levelEnd.GetComponent<LevelEnd>().levelName, 1);
        if (PlayerPrefs.GetInt(Application.loadedLevelName + "_stars") < 1)
        {
            PlayerPrefs.SetInt(Application.loadedLevelName + "_stars", 1);
        }
        star1HasAnimated = true;
        StartCoroutine(ShowDoubleButton());
        star1.SetActive(true);
        star1Animation.Play();
        // The waits space the steps: each star pops 0.25 s after the previous one, its sound and
        // flash come at the end of that wait, and the second button follows the first by 0.2 s.
        yield return new WaitForSeconds(0.25f);
        audioSource.PlayOneShot(star1Audio);
        Instantiate(starFlash, star1.transform.position, Quaternion.identity);
        button1.SetActive(true);
        button1Animation.Play();
        yield return new WaitForSeconds(0.2f);
        button2.SetActive(true);
        button2Animation.Play();
    }

    IEnumerator ShowTwoStar()
    {

        PlayerPrefs.SetInt(levelEnd.GetComponent<LevelEnd>().levelName, 1);
        if (PlayerPrefs.GetInt(Application.loadedLevelName + "_stars") < 2)
        {
            PlayerPrefs.SetInt(Application.loadedLevelName + "_stars", 2);
        }
        // The lower star flags are set too, so a two-star result does not also replay the one-star
        // sequence on later frames.
        star1HasAnimated = true;
        star2HasAnimated = true;
        StartCoroutine(ShowDoubleButton());
        star1.SetActive(true);
        star1Animation.Play();
        yield return new WaitForSeconds(0.25f);
        audioSource.PlayOneShot(star1Audio);
        Instantiate(starFlash, star1.transform.position, Quaternion.identity);
        star2.SetActive(true);
        star2Animation.Play();
        yield return new WaitForSeconds(0.25f);
        audioSource.PlayOneShot(star2Audio);
        Instantiate(starFlash, star2.transform.position, Quaternion.identity);
        button1.SetActive(true);
        button1Animation.Play();
        yield return new WaitForSeconds(0.2f);
        button2.SetActive(true);
        button2Animation.Play();
    }

    IEnumerator ShowThreeStar()
    {

        PlayerPrefs.SetInt(levelEnd.GetComponent<LevelEnd>().levelName, 1);
        if (PlayerPrefs.GetInt(Application.loadedLevelName + "_stars") < 3)
        {
            PlayerPrefs.SetInt(Application.loadedLevelName + "_stars", 3);
        }
        star1HasAnimated = true;
        star2HasAnimated = true;
        star3HasAnimated = true;
        StartCoroutine(ShowDoubleButton());
        star1.SetActive(true);
        star1Animation.Play();
        yield return new WaitForSeconds(0.25f);
        audioSource.PlayOneShot(star1Audio);
        Instantiate(starFlash, star1.transform.position, Quaternion.identity);
        star2.SetActive(true);
        star2Animation.Play();
        yield return new WaitForSeconds(0.25f);
        audioSource.PlayOneShot(star2Audio);
        Instantiate(starFlash, star2.transform.position, Quaternion.identity);
        star3.SetActive(true);
        star3Animation.Play();
        yield return new WaitForSeconds(0.25f);
        audioSource.PlayOneShot(star3Audio);
        Instantiate(starFlash, star3.transform.position, Quaternion.identity);
        // Only the three-star path checks Score.perfectScore, saving a "_perfect" flag for the
        // scene and showing the perfect badge.
        if (Score.perfectScore)
        {
            PlayerPrefs.SetInt(Application.loadedLevelName + "_perfect", 1);
            perfectScore.SetActive(true);
        }
        button1.SetActive(true);
        button1Animation.Play();
        yield return new WaitForSeconds(0.2f);
        button2.SetActive(true);
        button2Animation.Play();
    }

    /// <summary>
    /// Only activates the double button; the half-second wait after it delays nothing else.
    /// </summary>
    IEnumerator ShowDoubleButton()
    {
        doubleButton.SetActive(true);
        yield return new WaitForSeconds(0.5f);
    }

    IEnumerator ShowFailed()
    {
        // Dark red "FAILED" replaces the score text, and only button1 appears, half a second
        // later; nothing is written to PlayerPrefs on failure.
        text.color = new Color(0.5f, 0.0f, 0.0f, 1.0f);
        text.text = "FAILED";
        FailedHasAnimated = true;
        yield return new WaitForSeconds(0.5f);
        button1.SetActive(true);
        button1Animation.Play();
    }
}
