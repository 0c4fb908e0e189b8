using UnityEngine;

public class test : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {
        // Logs position relative to the parent, not the world position.
        Debug.Log(transform.localPosition);
    }

    // Update is called once per frame
    void Update() {

    }
}
