/*
 * Counts calls to Contador and, on exactly the second call, hides the secretos and pared objects;
 * later calls only print the count.
 */
using UnityEngine;

public class FogataController : MonoBehaviour
{
    public GameObject secretos;
    public GameObject pared;
    private int contador;
    void Start()
    {
        contador = 0;
    }
    public void Contador()
    {
        contador += 1;
        print(contador);
        if (contador == 2)
        {

            secretos.SetActive(false);
            pared.SetActive(false);
        }
    }
}
