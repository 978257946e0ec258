/*
 * Spins the object each frame around one axis chosen by RotateXYZ.
 */
using UnityEngine;
public class Rotate_Cntr : MonoBehaviour
{
    public string RotateXYZ;
    public float RorateSpeed;

    Vector3 RotateDirection;


    void Start()
    {
        // Matching is case-sensitive. Any value other than "x", "y" or "z" leaves a zero vector,
        // so the object does not rotate.
        switch (RotateXYZ)
        {
            case "x":
                RotateDirection = new Vector3(RorateSpeed, 0, 0);
                break;
            case "y":
                RotateDirection = new Vector3(0, RorateSpeed, 0);
                break;
            case "z":
                RotateDirection = new Vector3(0, 0, RorateSpeed);
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The speed is in degrees per second. A value of 90 gives a quarter turn each second.
        transform.Rotate(RotateDirection * Time.deltaTime);
    }
}
