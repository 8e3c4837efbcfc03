using System;
using UnityEngine;
[System.Serializable]
public class FlameTrap : MonoBehaviour
{
    public GameObject flame;
    public Light glow;

    void Start()
    {
        flame.SetActive(false);
        glow.intensity = 0;
    }

    void Update()
    {
    
    }
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider co)
    {
        flame.SetActive(true);
        glow.intensity = 1.5f;
        // The death coroutine runs on the trap, so it keeps going even if the player object stops
        // its own coroutines; a collider lacking MovementBasic only lights the flame.
        MovementBasic player = (MovementBasic)(co.GetComponent(typeof(MovementBasic)));
        if (player != null)
            StartCoroutine(player.OnDeath());
        int i = 0;
        // 30 cycles of two 0.05 s waits flicker the light for about 3 s before it goes out.
        while (i < 30)
        {
            glow.range = 8.5f;
            yield return new WaitForSeconds(.05f);
            glow.range = 7.5f;
            yield return new WaitForSeconds(.05f);
            i ++;
        }
        glow.intensity = 0;
        flame.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
