/*
 * Static race and brake input values, shared across scripts, starting at zero.
 */
using UnityEngine;

public class MyInPut : MonoBehaviour {
	public static float race = 0f;
	public static float brake = 0f;
}
