/*
 * Runs one pink gem's cycle: after a random delay it moves near Nav, shows a random direction on
 * the Pink Animator and waits for an arrow key. Update polls cp on Louis's MovementBasic each
 * frame and, while time is 0, resets Missed, Pressed and Point and starts Spawn unless cp is 3. A
 * matching key calls isDebuff on MasterScript, sets Pressed and plays the smash sound; a wrong key
 * or a timeout sets Missed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GemBehaviourPink : MonoBehaviour
{
    public float time;
    public int point = 4;

    public Animator Pink;

    public int Select;
    public float i;

    public Transform coord;

    public MasterScript m;

    // Use this for initialization
    public virtual void Start()
    {
        m = (MasterScript)GameObject.Find("MasterScript").GetComponent(typeof(MasterScript));
        coord = GameObject.Find("Nav").transform;
        Pink.SetBool("Missed", false);
        Pink.SetBool("Pressed", false);
        // Point 4 is the idle value; Spawn picks only 0 to 3, so no key matches it.
        Pink.SetInteger("Point", 4);
    }
    // Update is called once per frame
    public virtual void Update()
    {
        int cp = ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).cp;
        if (time == 0)
        {
            Pink.SetBool("Missed", false);
            Pink.SetBool("Pressed", false);
            Pink.SetInteger("Point", 4);
           
            if (cp != 3)
                StartCoroutine(Spawn());
        }
        
    }
    public virtual System.Collections.IEnumerator Spawn()
    {
        // Float Random.Range gives 0.5 to 2.5, never 0, and StartCoroutine runs this before the
        // first yield, so Update cannot start a second Spawn until time is reset at the end.
        time = UnityEngine.Random.Range(0.5f, 2.5f);
        float coord_x = coord.position.x;
        float coord_y = coord.position.y;
        float coord_z = coord.position.z;
        yield return new WaitForSeconds(time);
        // With Nav at (0, 0, 0) the gem lands at x in -10..10, y 1, z in -5..15.
        transform.position = new Vector3(UnityEngine.Random.Range(coord_x - 10, coord_x + 10), coord_y + 1, UnityEngine.Random.Range(coord_z - 5, coord_z + 15));

        // Integer Range excludes 4, giving 0 to 3; Down, Left, Up and Right match 0, 1, 2 and 3.
        point = UnityEngine.Random.Range(0,4);
        Pink.SetInteger("Point", point);

        i = 0;
        // Up to 351 polls, each after a wait of at least 0.01 s, so about 3.5 s or more; the first
        // key seen ends the loop.
        while (i <= 350)
        {

            if (Input.GetKey(KeyCode.DownArrow))
            {
                if (Pink.GetInteger("Point") == 0)
                {
                    m.isDebuff();
                    Pink.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Pink.SetBool("Missed", true);

                break;
            }
            else if (Input.GetKey(KeyCode.UpArrow))
            {
                if (Pink.GetInteger("Point") == 2)
                {
                    m.isDebuff();
                    Pink.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Pink.SetBool("Missed", true);

                break;
            }
            else if (Input.GetKey(KeyCode.LeftArrow))
            {
                if (Pink.GetInteger("Point") == 1)
                {
                    m.isDebuff();
                    Pink.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Pink.SetBool("Missed", true);

                break;
            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                if (Pink.GetInteger("Point") == 3)
                {
                    m.isDebuff();
                    Pink.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Pink.SetBool("Missed", true);

                break;
            }
            yield return new WaitForSeconds(.01f);
            i += 1;
        }
        // After a break i is at most 350, so only a timeout is treated as a miss here.
        if (!(i <= 350))
            Pink.SetBool("Missed", true);

        time = 0;
        
    }

    public virtual void Smash()
    {
        // The clip is loaded by resource path on every smash and played at half volume, so the
        // object needs an AudioSource.
        AudioClip clip = (AudioClip)Resources.Load("SFX/gem_smash", typeof(AudioClip));
        GetComponent<AudioSource>().PlayOneShot(clip, .5f);
    }

    public virtual void Main()
    {
        Pink = (Animator)this.GetComponent(typeof(Animator));
    }
}
