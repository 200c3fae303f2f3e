using UnityEngine;

public class CarControl : MonoBehaviour
{
    public static bool hiderace_speedbtn;
    public static bool scorehide_btn;
}
