/*
 * Turns the object about the world Y axis from the arrow keys, with momentum. turnSpeed, in
 * degrees per second, changes by 600 per second while an arrow is held and is clamped to ±180.
 * Once both arrows are released it decays toward zero at the same rate, and the object keeps
 * turning as it slows. Holding either Shift key skips the arrow acceleration.
 */
using UnityEngine;
using System;

[Serializable]
public class MouselessLook : MonoBehaviour
{
    [NonSerialized]
    float turnSpeed = 0;
    [NonSerialized]
    float stepSpeed = 0;

    public void Update()
    {
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
        {
            
        }
        else
        {
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                // At 60 frames per second each frame moves the speed by 10, so -180 is reached
                // after about 18 frames.
                turnSpeed -= Time.deltaTime * 600;
                if (turnSpeed < -180) turnSpeed = -180;

                transform.Rotate(0, Time.deltaTime * turnSpeed, 0, Space.World);
                
            }
            
            if (Input.GetKey(KeyCode.RightArrow))
            {
                turnSpeed += Time.deltaTime * 600;
                if (turnSpeed > 180) turnSpeed = 180;

                transform.Rotate(0, Time.deltaTime * turnSpeed, 0, Space.World);
            }

        }

        if (!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) && stepSpeed != 0)
        {
            transform.Rotate(0, Time.deltaTime * turnSpeed, 0, Space.World);
            if (turnSpeed > 0)
            {
                turnSpeed -= Time.deltaTime * 600;
                if (turnSpeed < 0) turnSpeed = 0;
            }
            else
            {
                turnSpeed += Time.deltaTime * 600;
                if (turnSpeed > 0) turnSpeed = 0;
            }
         }

        if (!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow))
        {
            if (turnSpeed > 0 && !Input.GetKey(KeyCode.LeftArrow))
            {
                turnSpeed -= Time.deltaTime * 600;
                // Clamping at zero stops the decay from overshooting into a turn the other way.
                if (turnSpeed < 0) turnSpeed = 0;

                transform.Rotate(0, Time.deltaTime * turnSpeed, 0, Space.World);
            }

            if (turnSpeed < 0 && !Input.GetKey(KeyCode.RightArrow))
            {
                turnSpeed += Time.deltaTime * 600;
                if (turnSpeed > 0) turnSpeed = 0;

                transform.Rotate(0, Time.deltaTime * turnSpeed, 0, Space.World);
            }

        }

    }

    public void Main()
    {
    }
}
