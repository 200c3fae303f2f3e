/*
 * One static flag, separate from CarControl's field of the same name.
 */
using UnityEngine;

public class MotorControl : MonoBehaviour
{
    public static bool showRaceSpeedButtons;
}
