/*
 * Drives one red gem: after a random delay it moves near Nav, shows a random direction through the
 * Red Animator and waits for H, G, Y or J. Update starts Spawn each time time returns to 0, unless
 * cp on Louis's MovementBasic is 1, after resetting Missed, Pressed and Point. A matching key
 * looks up MasterScript, calls isDebuff, sets Pressed and plays the smash sound; a wrong key or a
 * timeout sets Missed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GemBehaviourRed : MonoBehaviour
{
    public float time;
    public int point = 4;

    public Animator Red;

    public int Select;
    public float i;

    public Transform coord;

    // Use this for initialization
    public virtual void Start()
    {
        coord = GameObject.Find("Nav").transform;
        Red.SetBool("Missed", false);
        Red.SetBool("Pressed", false);
        Red.SetInteger("Point", 4);
    }
    // Update is called once per frame
    public virtual void Update()
    {
        int cp = ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).cp;
        if (time == 0)
        {
            Red.SetBool("Missed", false);
            Red.SetBool("Pressed", false);
            Red.SetInteger("Point", 4);
            if (cp != 1)
                StartCoroutine(Spawn());
        }
        
    }
    public virtual System.Collections.IEnumerator Spawn()
    {
        // Always between 0.5 and 2.5, so nonzero, and set before the first yield, which stops
        // Update starting a second Spawn before this one resets time to 0.
        time = UnityEngine.Random.Range(0.5f, 2.5f);
        float coord_x = coord.position.x;
        float coord_y = coord.position.y;
        float coord_z = coord.position.z;
        yield return new WaitForSeconds(time);
        // The gem lands up to 10 either side of Nav in x, 1 above it, and from 5 behind to 15
        // ahead in z.
        transform.position = new Vector3(UnityEngine.Random.Range(coord_x - 10, coord_x + 10), coord_y + 1, UnityEngine.Random.Range(coord_z - 5, coord_z + 15));

        // 0 to 3, the upper bound excluded; H, G, Y and J match 0, 1, 2 and 3, and the idle value
        // 4 matches none.
        point = UnityEngine.Random.Range(0,4);
        Red.SetInteger("Point", point);

        i = 0;
        // At most 351 polls spaced by waits of at least 0.01 s; GetKey reports held keys, so a key
        // still down counts on the first poll.
        while (i <= 350)
        {

            if (Input.GetKey(KeyCode.H))
            {
                if (Red.GetInteger("Point") == 0)
                {
                    ((MasterScript)(GameObject.Find("MasterScript").GetComponent(typeof(MasterScript)))).isDebuff();
                    Red.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Red.SetBool("Missed", true);

                break;
            }
            else if (Input.GetKey(KeyCode.Y))
            {
                if (Red.GetInteger("Point") == 2)
                {
                    ((MasterScript)(GameObject.Find("MasterScript").GetComponent(typeof(MasterScript)))).isDebuff();
                    Red.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Red.SetBool("Missed", true);

                break;
            }
            else if (Input.GetKey(KeyCode.G))
            {
                if (Red.GetInteger("Point") == 1)
                {
                    ((MasterScript)(GameObject.Find("MasterScript").GetComponent(typeof(MasterScript)))).isDebuff();
                    Red.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Red.SetBool("Missed", true);

                break;
            }
            else if (Input.GetKey(KeyCode.J))
            {
                if (Red.GetInteger("Point") == 3)
                {
                    ((MasterScript)(GameObject.Find("MasterScript").GetComponent(typeof(MasterScript)))).isDebuff();
                    Red.SetBool("Pressed", true);
                    Smash();
                }
                else
                    Red.SetBool("Missed", true);

                break;
            }
            yield return new WaitForSeconds(.01f);
            i += 1;
        }
        // Only a timeout takes i past 350; a key on the final pass breaks with i at 350.
        if (!(i <= 350))
            Red.SetBool("Missed", true);

        time = 0;
        
    }

    public virtual void Smash()
    {
        // The clip is loaded by resource path on each call and played at half volume on this
        // object's AudioSource.
        AudioClip clip = (AudioClip)Resources.Load("SFX/gem_smash", typeof(AudioClip));
        GetComponent<AudioSource>().PlayOneShot(clip, .5f);
    }

    public virtual void Main()
    {
        Red = (Animator)this.GetComponent(typeof(Animator));
    }
}
