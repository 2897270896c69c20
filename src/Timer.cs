/*
 * Counts down from bossTimer while touch controls are active, shows the remaining time as minutes
 * and seconds, and triggers the boss launch through static flags. Start publishes bossTimer in the
 * static endTimer and fades the game music back in if its volume is below 1. Update hides the
 * timer once the level end is reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
    public float bossTimer;
    public static float endTimer;
    public static bool launchBoss;
    public GameObject music;
    public bool hasTimerStarted;
    public Text timerLabel;
    public static float time;
    float tempTime;
    public GameObject timerBackground;
    public GameObject player;
    public bool instantLaunch;
    GameObject timerText;
    GameObject timerBack;

    // Use this for initialization
    void Start () {
       player = GameObject.FindGameObjectWithTag("Player");
        endTimer = bossTimer;
        launchBoss = false;
        timerBackground = GameObject.Find("TimerBackground");
        timerText = GameObject.Find("TimerText");
        timerBack = GameObject.Find("TimerBackground");
        music = GameObject.Find("GameMusic");
        if (music.GetComponent<BGSound>().audioSource.volume < 1)
        {
            StartCoroutine(music.GetComponent<BGSound>().FadeMusicIn());
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerState.endReached)
        {
            timerLabel.text = string.Empty;
            timerBackground.SetActive(false);
        }
        else
        {
            if (player.GetComponent<rocket2D>().touchControls)
            {
                tempTime += Time.deltaTime;
            }
            else
            {
                // When touch controls are off, the elapsed time resets, so the countdown starts
                // over from endTimer.
                tempTime = 0;
            }

            time = endTimer - tempTime;
            // Example: 125.7 s gives min 2 and sec 5, shown as "02 : 05".
            int min = Mathf.FloorToInt(time / 60);
            int sec = Mathf.FloorToInt(time - (min * 60));
            // The display disappears for the last six seconds.
            if (time <= 6)
            {
                timerLabel.text = string.Empty;
                timerBackground.SetActive(false);
            }
            else
            {
                if (!instantLaunch)
                {
                    timerLabel.text = string.Format("{0:00} : {1:00}", min, sec);
                }
             }
          
        
            // At one second left, the boss launches once, guarded by hasTimerStarted, unless
            // LevelEnd.hasHit is set. instantLaunch skips the countdown and hides the timer every
            // frame.
            if (time <= 1 && !hasTimerStarted && !LevelEnd.hasHit && !instantLaunch)
            {
                launchBoss = true;
                hasTimerStarted = true;
                StartCoroutine(music.GetComponent<BGSound>().FadeMusicOut());
            }
            else if (instantLaunch)
            {
                timerText.SetActive(false);
                timerBack.SetActive(false);
                launchBoss = true;
                hasTimerStarted = true;
            }
        }
        
    }
}
