/*
 * Turns mouse movement into a local rotation on each unpaused frame: axis input scaled by saved
 * option 3 is added into running yaw and pitch, only pitch is clamped, and shared shake offsets
 * are added.
 */
using UnityEngine;
using System;

[System.Serializable]
public class mouse : MonoBehaviour
{
    public int HorizontalScale;
    public float minimumX;
    public float maximumX;
    public float minimumY;
    public float maximumY;
    float rotationY;
    float rotationX;
    public mouse()
    {
        this.HorizontalScale = 1;
    }

    public virtual void Update()
    {
        if (!@global.pause)
        {
            MainMenu.mouse = PlayerPrefs.GetFloat("mouse");
            rotationX = this.rotationX + Input.GetAxis("Mouse X") * (float)SaveData.options[3];
            rotationY = this.rotationY + Input.GetAxis("Mouse Y") * (float)SaveData.options[3];
            // Pitch stays between minimumY and maximumY, while yaw grows without limit.
            rotationY = Mathf.Clamp(rotationY, this.minimumY, this.maximumY);
            // Pitch is negated so that moving the mouse up tilts the view up, and shake offsets
            // are divided by 50 before being added.
            if (!@global.pause)
                this.transform.localEulerAngles = new Vector3(-this.rotationY, this.rotationX * this.HorizontalScale, 0) + new Vector3(@global.ShakeOffsetA / 50 + @global.ShakeOffsetC / 50, @global.ShakeOffsetB / 50 + @global.ShakeOffsetD / 50, 0);
            if (@global.pause)
                this.transform.localEulerAngles = new Vector3(-this.rotationY, this.rotationX * this.HorizontalScale, 0);
        }
    }

    public virtual void Start()
    {
        // Freezing rotation keeps physics from turning the body against the mouse look.
        if (this.rigidbody)
            this.rigidbody.freezeRotation = true;
    }

    public virtual void Main()
    {
    }
}
