using UnityEngine;

public class ParentChildFlame : MonoBehaviour {
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {

    }
    void Parent(GameObject parentOb, GameObject childOb) {
        // Keeps the child's current world pose; Unity recomputes its local transform values.
        childOb.transform.parent = parentOb.transform;
    }
}
