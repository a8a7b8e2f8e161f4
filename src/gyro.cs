/*
 * Each frame stores the device's sideways acceleration in gyropower as tilt input.
 */
using UnityEngine;

public class gyro : MonoBehaviour
{

	public float gyropower;	
    void Start () 
    {
		Input.gyro.enabled = true;
    }
    void Update () 
    {
		gyropower=Input.acceleration.x;
    }
}
