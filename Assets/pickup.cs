using System;
using UnityEngine;
[System.Serializable]
public class pickup : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider col)
    {
        ((Controller)(col.GetComponent(typeof(Controller)))).getIdol();
        ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).addscore(100);
        // The sprite and this script are removed, so a second entry awards nothing.
        Destroy(GetComponent(typeof(SpriteRenderer)));
        Destroy(this);
    }
    public virtual void Main()
    {
    }
}
