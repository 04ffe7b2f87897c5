/*
 * Turns a tank turret and gun from a joystick's local offset, with a dead zone of 0.05 on each
 * axis.
 */
using UnityEngine;

public class TankRotate : MonoBehaviour
{
    public Transform JoyObject;
    public GameObject TankFireObject;
    public GameObject FirePureObj;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float pitch = FirePureObj.transform.eulerAngles.x;
        // eulerAngles.x runs from 0 to 360; values above 290 are shifted negative, so 330 becomes
        // −30 and the limits compare against a signed pitch.
        if (pitch > 290 && pitch < 360)
            pitch = pitch - 360;

        // The horizontal and vertical stick axes are handled independently, so diagonal input
        // turns and tilts together.
        if (JoyObject.transform.localPosition.x > 0.05f)
        {
            Debug.Log("x1");
            // Yaw changes 0.3 degrees per frame, so turn speed depends on frame rate.
            TankFireObject.transform.Rotate(0, 0.3f, 0);
        }
        else
            if (JoyObject.transform.localPosition.x < -0.05f)
            {
                Debug.Log("x2");
                TankFireObject.transform.Rotate(0, -0.3f, 0);
            }


        if (JoyObject.transform.localPosition.y > 0.05f)
        {
            // Raising stops at -40. Lowering moves 0.3 degrees a frame while pitch is below 0.
            if (pitch > -40)
            {
                Debug.Log("y1");
                FirePureObj.transform.Rotate(-0.3f, 0, 0);
            }
        }
        else
          if (JoyObject.transform.localPosition.y < -0.05f)
        {
            if (pitch < 0)
            {
                Debug.Log("y2");
                FirePureObj.transform.Rotate(0.3f, 0, 0);
            }
        }
    }

}
