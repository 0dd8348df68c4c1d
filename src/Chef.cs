/*
 * One pose of the chef; shows what each hand holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chef : MonoBehaviour
{
    public Image rightHand;
    public Image leftHand;

    /// <summary>
    /// Takes only the food's sprite and shows the hand; TapFood1 calls this on every pose.
    /// </summary>
    public void SetFoodRight(Food food)
    {
        rightHand.sprite = food.sprite;
        rightHand.gameObject.SetActive(true);
    }

    public void SetFoodLeft(Food food)
    {
        leftHand.sprite = food.sprite;
        leftHand.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the hand without clearing its sprite.
    /// </summary>
    public void LooseRightFood()
    {
        rightHand.gameObject.SetActive(false);
    }

    public void LooseLeftFood()
    {
        leftHand.gameObject.SetActive(false);
    }
}
