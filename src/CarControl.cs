/*
 * Two static flags that any script can read or set; nothing else.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
    public static bool showRaceSpeedButtons;
    public static bool showScore;
}
