/*
 * Logs a message whenever an object tagged Player enters this 2D trigger.
 */
using UnityEngine;

public class FogataScript : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            Debug.Log("Triggered interaction between objects!");

        }
    }
}
