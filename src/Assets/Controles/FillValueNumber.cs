/*
 * Shows the target image's fill amount as a whole percentage every frame, so 0.456 displays as
 * "46".
 */
using UnityEngine;
using UnityEngine.UI;

public class FillValueNumber : MonoBehaviour
{
    public Image TargetImage;

    void Update()
    {
        float fillValue = TargetImage.fillAmount * 100;
        gameObject.GetComponent<Text>().text = fillValue.ToString("F0");
    }
}
