/*
 * Shows the four colour scores kept on Louis's MovementBasic as one label over the whole screen,
 * rereading them on every OnGUI call.
 */
using System;
using UnityEngine;
[System.Serializable]
public class endgametrigger : MonoBehaviour
{

    void Update()
    {
        var score0 = ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score0;
        var score1 = ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score1;
        var score2 = ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score2;
        var score3 = ((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score3;
    }
    public virtual void OnGUI()
    {
        var score0 = (int)((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score0;
        var score1 = (int)((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score1;
        var score2 = (int)((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score2;
        var score3 = (int)((MovementBasic)(GameObject.Find("Louis").GetComponent(typeof(MovementBasic)))).score3;
        // score0 to score3 are labelled Blue, Green, Red and Pink in that order; the int casts
        // above make each one print as a whole number.
        GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Blue: " + score0 + " Green: " + score1 + " Red: " + score2 + " Pink:" + score3); 
    }
    public virtual void Main()
    {
    }
}
