/*
 * Shows an ingredient button once the player reaches its unlock level and records that unlock in a
 * PlayerPrefs integer keyed by the GameObject's name. After a market purchase, it swaps in an
 * upgraded sprite for Ketchup or Cheese.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemUnlockBurger : MonoBehaviour {
    public int myUnlockLevel;
    public Sprite ketchup,cheese;

    // Use this for initialization
    void Start () {
        if (!PlayerPrefs.HasKey("ItemUnlock"+gameObject.name))
        {
            PlayerPrefs.SetInt("ItemUnlock" + gameObject.name, 0);
        }
        else//if bool exists
        {
            // Unlocking needs an existing key and the unlock level reached. For example, with
            // myUnlockLevel 4 the first Start only writes 0, and a later Start at level 4 or above
            // writes 1 and shows the button.
            if (PlayerPrefs.GetInt("ItemUnlock"+gameObject.name) == 0 && Singleton<GameManager>.Instance.currentLevel >= myUnlockLevel)
            {
                PlayerPrefs.SetInt("ItemUnlock" + gameObject.name, 1);
                gameObject.GetComponent<Image>().enabled = true;
                gameObject.GetComponent<Button>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 1 || PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 2 || PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 3)
            {
                gameObject.GetComponent<Image>().enabled = true;
                gameObject.GetComponent<Button>().enabled = true;
            }
        }
        PlayerPrefs.Save();
        // GetInt returns 0 for a missing upgrade key, so the default sprite stays until the flag
        // is 1.
        if (gameObject.name == "Ketchup" && PlayerPrefs.GetInt("KetchupMarketUpgrade") == 1)
        {
            gameObject.GetComponent<Image>().sprite = ketchup;
        }
        else if(gameObject.name == "Cheese" && PlayerPrefs.GetInt("CheeseMarketUpgrade") == 1)
        {
            gameObject.GetComponent<Image>().sprite = cheese;
        }
    }
}
