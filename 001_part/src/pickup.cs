using System;
using UnityEngine;
[System.Serializable]
public class pickup : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider col)
    {
        ((Controller)(col.GetComponent(typeof(Controller)))).getIdol();
        ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).addscore(100);
        // Only the sprite is removed, so the trigger stays and a second entry awards the idol and
        // 100 points again.
        Destroy((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer)));
    }
    public virtual void Main()
    {
    }
}
