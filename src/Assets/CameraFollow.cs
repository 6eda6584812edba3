/*
 * Eases the camera toward the target's x and y after each frame's updates, keeping its own z so
 * the view depth never changes.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public float smoothSpeed = 1.5f;
    void LateUpdate()
    {
        if (target != null)
        {
            Vector3 desiredPosition = new Vector3(target.position.x, target.position.y, transform.position.z);
            // With smoothSpeed 1.5 at 60 fps, t is about 0.025, so the camera closes roughly 2.5%
            // of the remaining gap per frame.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed * Time.deltaTime);
            transform.position = smoothedPosition;
        }

    }
}
