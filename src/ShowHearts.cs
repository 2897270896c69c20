/*
 * Mirrors PlayerState.livesLeft onto six heart images every frame and plays a one-time particle
 * burst for the heart just lost. Update checks each life count from 0 to 6 in turn. The matching
 * branch enables hearts 1 through livesLeft and disables the rest. The removeHeartN flags stop a
 * burst from replaying on later frames, and this code never clears them, so each heart's burst
 * plays at most once for the life of this component.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class ShowHearts : MonoBehaviour {
    public GameObject lifeGlow1;
    public GameObject lifeGlow2;
    public GameObject lifeGlow3;
    public GameObject lifeGlow4;
    public GameObject lifeGlow5;
    public GameObject lifeGlow6;
    public Image heart1;
    public Image heart2;
    public Image heart3;
    public Image heart4;
    public Image heart5;
    public Image heart6;

    public ParticleSystem particleHeart1;
    public ParticleSystem particleHeart2;
    public ParticleSystem particleHeart3;
    public ParticleSystem particleHeart4;
    public ParticleSystem particleHeart5;
    public ParticleSystem particleHeart6;
    public ParticleSystem particleSparks1;
    public ParticleSystem particleSparks2;
    public ParticleSystem particleSparks3;
    public ParticleSystem particleSparks4;
    public ParticleSystem particleSparks5;
    public ParticleSystem particleSparks6;
    public bool removeHeart6;
    public bool removeHeart5;
    public bool removeHeart4;
    public bool removeHeart3;
    public bool removeHeart2;
    public bool removeHeart1;
    /// <summary>
    /// maxHearts is the starting life count. The branch for N lives skips heart N+1's burst when
    /// maxHearts equals N, since that heart was never lost. Example: with maxHearts 3 and livesLeft
    /// 3, heart 4 stays silent.
    /// </summary>
    public int maxHearts;

    // Use this for initialization
    void Start () { 
    
}
	
	// Update is called once per frame
void Update () {
        // Zero or negative lives hides every heart and bursts heart 1, the last one lost.
        if (PlayerState.livesLeft <= 0)
        {
            if (!removeHeart1)
            {
                particleHeart1.Play();
                particleSparks1.Play();
                removeHeart1 = true;
            }
            // Images are set every frame rather than once, so the display follows livesLeft
            // whenever it changes.
            heart1.enabled = false;
            heart2.enabled = false;
            heart3.enabled = false;
            heart4.enabled = false;
            heart5.enabled = false;
            heart6.enabled = false;
        }
        if (PlayerState.livesLeft == 1)
        {
            // The removeHeartN flag makes heart N's burst play once, even though this check
            // repeats every frame.
            if (!removeHeart2 && maxHearts != 1)
            {
                particleHeart2.Play();
                particleSparks2.Play();
                removeHeart2 = true;
            }
            // With one life left only heart 1 stays visible, and heart 2's burst marks its loss.
            heart1.enabled = true;
            heart2.enabled = false;
            heart3.enabled = false;
            heart4.enabled = false;
            heart5.enabled = false;
            heart6.enabled = false;
        }
        if (PlayerState.livesLeft == 2)
        {
            if (!removeHeart3 && maxHearts != 2)
            {
                particleHeart3.Play();
                particleSparks3.Play();
                removeHeart3 = true;
            }
            heart1.enabled = true;
            heart2.enabled = true;
            heart3.enabled = false;
            heart4.enabled = false;
            heart5.enabled = false;
            heart6.enabled = false;
        }
        if (PlayerState.livesLeft == 3)
        {
            if (!removeHeart4 && maxHearts != 3)
            {
                particleHeart4.Play();
                particleSparks4.Play();
                removeHeart4 = true;
            }
            heart1.enabled = true;
            heart2.enabled = true;
            heart3.enabled = true;
            heart4.enabled = false;
            heart5.enabled = false;
            heart6.enabled = false;
        }
        if (PlayerState.livesLeft == 4)
        {
            if (!removeHeart5 && maxHearts != 4)
            {
                particleHeart5.Play();
                particleSparks5.Play();
                removeHeart5 = true;
            }
            heart1.enabled = true;
            heart2.enabled = true;
            heart3.enabled = true;
            heart4.enabled = true;
            heart5.enabled = false;
            heart6.enabled = false;
        }
        if (PlayerState.livesLeft == 5)
        {
            if (!removeHeart6 && maxHearts != 5)
            {
                particleHeart6.Play();
                particleSparks6.Play();
                removeHeart6 = true;
            }
            heart1.enabled = true;
            heart2.enabled = true;
            heart3.enabled = true;
            heart4.enabled = true;
            heart5.enabled = true;
            heart6.enabled = false;
        }
        // Six lives shows every heart and plays no burst. Counts above six match no branch and
        // leave the images as they were.
        if (PlayerState.livesLeft == 6)
        {
            heart1.enabled = true;
            heart2.enabled = true;
            heart3.enabled = true;
            heart4.enabled = true;
            heart5.enabled = true;
            heart6.enabled = true;
        }

}
}
