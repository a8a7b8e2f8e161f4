/*
 * Each frame, turns this object in local space to face along the offset from target to itself,
 * plus position.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour {
    public Transform target;
    public Vector3 position;

    void Update () {

        Vector3 relPos = transform.localPosition - target.localPosition;

        transform.localRotation = Quaternion.LookRotation(relPos + position);
    }
}
