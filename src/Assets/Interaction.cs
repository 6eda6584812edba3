/*
 * Tracks whether the Player is inside this trigger; an E press while inside activates the fogata
 * object and adds one to the count on the FogataController held by controller.
 */
using UnityEngine;



public class Interaction : MonoBehaviour
{
    private bool isInteractable = false;

    public GameObject fogata;

    public GameObject target;
    public GameObject controller;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            isInteractable = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            isInteractable = false;
        }
    }
    void Update()
    {
        // The activeSelf check stops a fogata from being counted again while it stays active.
        if (isInteractable && !fogata.activeSelf && Input.GetKeyDown(KeyCode.E))
        {
            Debug.Log("Interacted with the object!");
            fogata.SetActive(true);
            controller.GetComponent<FogataController>().Contador();
            
        }
    }
}
