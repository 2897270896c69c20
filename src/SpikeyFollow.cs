/*
 * Drives a homing enemy that wakes when the player comes within 10 units, then flashes its glow
 * until its first collision. On waking it passes hasLaunched to the HomingMissile component and
 * turns on its trail and wake-up sound. Touching a wall, touching anything while the player is
 * invulnerable, or touching the player ends it with an explosion. A player with projectiles loses
 * one instead of dying. The hasHit flag lets only the first such contact take effect.
 */
using System.Collections;
using UnityEngine;

public class SpikeyFollow : MonoBehaviour
{
    public GameObject player;
    float distance;
    public GameObject glow;
    Vector3 originalScale;
    private bool isColliding;
    bool takeDamage;
    private bool hasLaunched;
    public AudioClip wakeUp;
    AudioSource aSource;
    public GameObject projectileParticle;
    public GameObject explodeParticle;
    GameObject projectile1;
    GameObject projectile2;
    GameObject projectile3;
    GameObject projectile4;

    public Color startColor;
    public Color endColor;
    public Color finalColor;
    public SpriteRenderer glowColor;

    public TrailRenderer trail;
    bool hasHit;
    // Use this for initialization

    void Start()
    {
        hasLaunched = false;
        hasHit = false;
        GetComponent<HomingMissile>().hasLaunched = hasLaunched;
        projectile1 = GameObject.Find("Projectile1");
        projectile2 = GameObject.Find("Projectile2");
        projectile3 = GameObject.Find("Projectile3");
        projectile4 = GameObject.Find("Projectile4");

        player = GameObject.FindGameObjectWithTag("Player");
        trail = GetComponent<TrailRenderer>();
        trail.enabled = false;
        GetComponent<TrailRenderer>().material.renderQueue = 2500;
        aSource = GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        // This block runs while the end is not reached, or while the player is alive and this has
        // not hit, because && binds tighter than ||.
        if (!PlayerState.endReached || !PlayerState.playerDead && !hasHit)
        {
            distance = Vector3.Distance(transform.position, player.transform.position);
            if (distance < 10 && !hasLaunched)
            {
                hasLaunched = true;
                GetComponent<HomingMissile>().hasLaunched = hasLaunched;
                trail.enabled = true;
                aSource.PlayOneShot(wakeUp);
            }
            if (hasLaunched)
            {
                glow.SetActive(true);
                // PingPong of Time.time times 10 swings from 0 to 1 and back every 0.2 s, so the
                // glow blinks between startColor and endColor.
                finalColor = Color.Lerp(startColor, endColor, Mathf.PingPong(Time.time * 10, 1));
                glowColor.color = finalColor;
            }
            else
            {
                glow.SetActive(false);
            }
        }
        // After a hit, the sprite, trail and glow stay hidden until DamageWait destroys the
        // object.
        if (hasHit)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            trail.enabled = false;
            glowColor.enabled = false;
        }
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Wall" && !hasHit)
        {
            hasHit = true;
            Instantiate(explodeParticle, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);
        }

        // This check ignores what was touched, so any trigger while the player is invulnerable
        // sets off the explosion and a delayed destroy.
        if (player.GetComponent<rocket2D>().invunerable && !hasHit)
        {
            hasHit = true;
            Instantiate(explodeParticle, transform.position, Quaternion.Euler(0, 0, 0));
            StartCoroutine(DamageWait());
        }
        if (other.gameObject.tag == "Player" && !hasHit)
        {
            hasHit = true;
            // With projectiles in stock, the hit costs one projectile. The shot fires only if the
            // player is alive, not invulnerable and no earlier collision is pending.
            if (player.GetComponent<rocket2D>().projectileCount > 0)
            {
                Instantiate(explodeParticle, transform.position, Quaternion.Euler(0, 0, 0));


                if (other.gameObject.tag == "Player" && !isColliding && !PlayerState.playerDead && !player.GetComponent<rocket2D>().invunerable)
                {
                    StartCoroutine(player.GetComponent<rocket2D>().FlashCube());
                    isColliding = true;
                    Shooting();
                }
            }
            else
            {

                // With no projectiles left, the contact kills the player and sets
                // PlayerState.playerDead.
                if (!takeDamage && !isColliding && !player.GetComponent<rocket2D>().invunerable)
                {
                    player.GetComponent<rocket2D>().Die();
                    takeDamage = true;
                    PlayerState.playerDead = true;
                    StartCoroutine(DamageWait());
                }
            }
        }
    }

    /// <summary>
    /// Spawns the projectile effect at whichever of Projectile1 to Projectile4 matches the current
    /// count, then decrements the count; count 3 fires from Projectile3 and leaves 2. Counts above
    /// 4 spawn nothing but are still decremented.
    /// </summary>
    void Shooting()
    {
        isColliding = true;
        if (player.GetComponent<rocket2D>().projectileCount == 1)
        {
            Instantiate(projectileParticle, projectile1.transform.position, Quaternion.Euler(0, 0, 0));
        }
        if (player.GetComponent<rocket2D>().projectileCount == 2)
        {
            Instantiate(projectileParticle, projectile2.transform.position, Quaternion.Euler(0, 0, 0));
        }
        if (player.GetComponent<rocket2D>().projectileCount == 3)
        {
            Instantiate(projectileParticle, projectile3.transform.position, Quaternion.Euler(0, 0, 0));
        }
        if (player.GetComponent<rocket2D>().projectileCount == 4)
        {
            Instantiate(projectileParticle, projectile4.transform.position, Quaternion.Euler(0, 0, 0));
        }
        
        player.GetComponent<rocket2D>().projectileCount -= 1;
        player.GetComponent<rocket2D>().ProjectileEnabler();
        StartCoroutine(DamageWait());
    }

    /// <summary>
    /// Every hit path except the wall destroys the enemy through this 2.5 s delay.
    /// </summary>
    IEnumerator DamageWait()
    {
        yield return new WaitForSeconds(2.5f);
        Destroy(gameObject);
        takeDamage = false;
        isColliding = false;
    }
}
