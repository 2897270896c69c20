/*
 * Holds level-button references and a LevelSelect handler that sets MusicDestroyer.loadLevel
 * before loading the scene named in levelSelect.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartButton : MonoBehaviour {
    public Text levelText;
    public int unlocked = 0;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject lockSymbol;
    public GameObject textObject;
    public GameObject unlockParticle;
    public GameObject perfectSymbol;
    public string levelSelect;

    void Start()
    {
    }

    void Update()
    {
    }

    public void LevelSelect()
    {
        MusicDestroyer.loadLevel = true;
        Application.LoadLevel(levelSelect);
    }
}
