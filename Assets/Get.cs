/*
 * Unity component whose empty Start and Update callbacks add no behaviour.
 */
using UnityEngine;

public class Get : MonoBehaviour {
    void Start() {
    }

    void Update() {
    }

}
