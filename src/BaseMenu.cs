/*
 * Base of a screen: the device's back key (Escape) calls OnBackBtnPress.
 */
using UnityEngine;

public class BaseMenu : MonoBehaviour
{
    public virtual void OnBackBtnPress()
    {
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnBackBtnPress();
        }
    }
}
