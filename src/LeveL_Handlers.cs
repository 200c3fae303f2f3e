/*
 * A single static flag, failed_dialouge, shared by any script.
 */
using UnityEngine;

public class LeveL_Handlers : MonoBehaviour
{
    public static bool failed_dialouge;
}
