using UnityEngine;

public class AutoRotate : MonoBehaviour {
    public Vector3 rotation;
    public float speed;
    public bool rotate;
    
    // Update is called once per frame
    void Update() {
        if (rotate) {
            // Scaled by deltaTime, so rotation (0,1,0) with speed 90 turns a quarter turn per
            // second at any frame rate.
            transform.Rotate(rotation * speed * Time.deltaTime);
        }
    }
}
