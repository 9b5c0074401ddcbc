/*
 * Drives one A* pathfinding enemy. It waits until the Player-tagged object is within 50 units,
 * then moves and searches for a path, and picks walk, idle or attack animations from the remaining
 * path distance. It dies when health reaches 0 or its CharacterController is disabled, and end
 * destroys it ten seconds later. While the enemy lives, each frame also shows health1, health2 and
 * key only when the player is near them.
 */
using UnityEngine;
using Pathfinding;
using UnityEngine.Analytics;

public class this_enemy_animation : MonoBehaviour
{

    IAstarAI ai;
    Transform tr;

    Animator anim;
    Transform playertransform;

    public GameObject attackeffect;
    public GameObject health1, health2,key;
    /// <summary>
    /// Countdown between attacks. attack_interval keeps its starting value so the countdown can be
    /// reset.
    /// </summary>
    public float time_attack;
    float attack_interval;

    public AudioSource enemysound_attacksource;
    public AudioClip enemy_sound_clip;

    bool idle_played,chasing;
    bool dead;
    public int health;
    void Start()
    {

        ai = GetComponent<IAstarAI>();
        tr = GetComponent<Transform>();

        anim = GetComponent<Animator>();

        // Throws if no object is tagged Player.
        playertransform = GameObject.FindGameObjectWithTag("Player").transform;

        attack_interval = time_attack;

        idle_played = false;
        chasing = false;

        dead = false;
    }

    // Update is called once per frame
    void Update()
    {

        // A controller disabled from elsewhere also counts as death, whatever the health value.
        if (!GetComponent<CharacterController>().enabled)
        {

            ai.canMove = false;
            ai.canSearch = false;

            anim.Play("die");
            Invoke("end", 10);
            dead = true;
        }

        if (!dead)
        {

            if (health <= 0)
            {

                ai.canMove = false;
                ai.canSearch = false;
                chasing = false;

                anim.Play("die");

                GetComponent<CharacterController>().enabled = false;
                Invoke("end", 10);
                dead = true;
            }


            // Chasing is never switched off by distance; only death clears it.
            if (!chasing && (Vector3.Distance(gameObject.transform.position, playertransform.position) <= 50))
            {
                ai.canMove = true;
                ai.canSearch = true;

                chasing = true;

            }

            // health1 and health2 show within 20 units of the player, and key within 50.
            if (health1.gameObject)
            {

                if (Vector3.Distance(health1.transform.position, playertransform.position) <= 20)
                {

                    health1.SetActive(true);

                }
                else
                {

                    health1.SetActive(false);

                }
            }

            if (health2.gameObject)
            {

                if (Vector3.Distance(health2.transform.position, playertransform.position) <= 20)
                {

                    health2.SetActive(true);

                }
                else
                {

                    health2.SetActive(false);

                }

            }


            if (key.gameObject)
            {

                if (Vector3.Distance(key.transform.position, playertransform.position) <= 50)
                {

                    key.SetActive(true);

                }
                else
                {

                    key.SetActive(false);

                }

            }

            // Walk
            Vector3 velocity = tr.InverseTransformDirection(ai.velocity);
            // Vertical speed is dropped so that only horizontal motion counts as walking.
            velocity.y = 0;

            // Beyond 15 units of remaining path, walk plays only when local horizontal speed is
            // above 1, and within 15 units the attack timer counts down. Trace with time_attack 2:
            // on arrival, idle plays, the timer resets and the enemy faces the player. It attacks
            // 2 seconds later and every 2 seconds after that, because idle_played stays true until
            // it walks again.
            if (ai.remainingDistance > 15)
            {

                if (velocity.magnitude > 1)
                {

                    anim.Play("Enemywalk");
                    idle_played = false;
                }

            }
            else
            {
                time_attack -= Time.deltaTime;

                if (time_attack <= 0)
                {

                    anim.Play("EnemyAttack1");
                    time_attack = attack_interval;
                }
                else
                {
                    if (!idle_played)
                    {
                        anim.Play("enemy_idle");
                        idle_played = true;

                        time_attack = attack_interval;
                        tr.LookAt(playertransform);
                    }
                }
            }

        }

    }

    public void spell_1_enemy()
    {

        tr.LookAt(playertransform);

        attackeffect.SetActive(true);

        enemysound_attacksource.PlayOneShot(enemy_sound_clip);

    }

    public void spell_1_play()
    {

    }

    void end()
    {

        Destroy(gameObject);

    }

    void endbefore()
    {

        GetComponent<CharacterController>().enabled = false;

    }

}
