/*
 * Keeps a gizmo colour and size that are set in the Inspector, with white and 1 as defaults.
 */
using UnityEngine;

public class GizmoObject : MonoBehaviour {

    public Color GColor = Color.white;
    public float GSize = 1.0f;

    void OnDrawGizmos()
    {
        
 
    }
}
