/*
 * Adds no behavior, since its Start and Update methods are empty.
 */
using UnityEngine;

public class SkeletonMovement : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
