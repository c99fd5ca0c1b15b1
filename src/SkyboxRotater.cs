/*
 * While rotate is on, sets the skybox material's _Rotation to elapsed time times
 * RotationPerSecond, and can toggle this.
 */
using UnityEngine;

public class SkyboxRotater : MonoBehaviour {
    public bool rotate;
    public float RotationPerSecond = 1.0f;

    // Update is called once per frame
    void Update() {
        if (rotate) {
            RenderSettings.skybox.SetFloat("_Rotation", Time.time * RotationPerSecond);
        }
    }

    public void ToggleSkyboxRotation() {
        rotate = !rotate;
    }
}
