/*
 * Unlocks a stove, food or slicing-table object once UNLOCKED_LEVELS reaches myUnlockLevel,
 * remembering each unlock in PlayerPrefs. Start runs two independent checks. The first is keyed by
 * parent and object name, for children of Stoves or Foods. The second is keyed by object name, for
 * SlicingTable2 and SlicingTable3.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemUnlock : MonoBehaviour
{
    public int myUnlockLevel;

    void Start()
    {
        // The first time an object is seen, only a 0 (locked) is recorded and nothing is shown.
        // Even if the level is already reached, the unlock happens on the next Start. No key is
        // written for other parents.
        if (!PlayerPrefs.HasKey("ItemUnlock" + transform.parent.name + gameObject.name))
        {
            if ((transform.parent.name == "Stoves") || (transform.parent.name == "Foods"))
            {
                PlayerPrefs.SetInt("ItemUnlock" + transform.parent.name + gameObject.name, 0);
            }

        }
        else if ((PlayerPrefs.GetInt("ItemUnlock" + transform.parent.name + gameObject.name) == 0) && (PlayerPrefs.GetInt("UNLOCKED_LEVELS") >= myUnlockLevel))
        {
            // The change from 0 to 1 happens once and is the only time Celeberation plays; later
            // runs take the branch below.
            if ((transform.parent.name == "Stoves") || (transform.parent.name == "Foods"))
            {
                PlayerPrefs.SetInt("ItemUnlock" + transform.parent.name + gameObject.name, 1);

                transform.GetChild(0).gameObject.SetActive(true);
                gameObject.GetComponent<Button>().enabled = true;
                transform.Find("Celeberation").gameObject.SetActive(true);
                PlayerPrefs.Save();
            }
        }
        else if ((PlayerPrefs.GetInt("ItemUnlock" + transform.parent.name + gameObject.name) == 1))
        {
            if ((transform.parent.name == "Stoves") || (transform.parent.name == "Foods"))
            {
                Debug.Log("OPen it");
                transform.GetChild(0).gameObject.SetActive(true);
                gameObject.GetComponent<Button>().enabled = true;
            }
        }
        if (!PlayerPrefs.HasKey("ItemUnlock" + gameObject.name))
        {
            if ((gameObject.name == "SlicingTable2") || (gameObject.name == "SlicingTable3"))
            {
                PlayerPrefs.SetInt("ItemUnlock" + gameObject.name, 0);
            }

        }
        else if ((PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 0) && (PlayerPrefs.GetInt("UNLOCKED_LEVELS") >= myUnlockLevel))
        {
            if ((gameObject.name == "SlicingTable2") || (gameObject.name == "SlicingTable3"))
            {
                PlayerPrefs.SetInt("ItemUnlock" + gameObject.name, 1);

                gameObject.GetComponent<Image>().enabled = true;
                transform.Find("Celeberation").gameObject.SetActive(true);
                PlayerPrefs.Save();
            }
        }
        else if ((PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 1) || (PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 2) || ((PlayerPrefs.GetInt("ItemUnlock" + gameObject.name) == 3) && ((gameObject.name == "SlicingTable2") || (gameObject.name == "SlicingTable3"))))
        {
            // The branch above takes a value of 1 or 2 for any object, but a value of 3 only for
            // the two tables, because && binds tighter than ||.
            Debug.Log("OPen it");
            gameObject.GetComponent<Image>().enabled = true;
        }
        // Saves the 0 written by the first-sight branches, which do not save on their own.
        PlayerPrefs.Save();
    }

}
