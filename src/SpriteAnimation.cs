/*
 * While enabled, plays its frames once onto its GameObject's Image and stays on the last one.
 * An object may hold several, chosen by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteAnimation : MonoBehaviour
{
    public Sprite[] frames;
    const float frameTime = 0.5f;
    float elapsed;

    public void ResetToBeginning()
    {
        elapsed = 0f;
        GetComponent<Image>().sprite = frames[0];
    }

    void Update()
    {
        if (elapsed < frames.Length * frameTime)
        {
            elapsed += Time.deltaTime;
            GetComponent<Image>().sprite = frames[System.Math.Min(frames.Length - 1, (int)(elapsed / frameTime))];
        }
    }
}
