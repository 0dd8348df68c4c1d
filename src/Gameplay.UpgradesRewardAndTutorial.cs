/*
 * Runs the market screen's one-time upgrade purchases, the rewarded-video coin bonus and the
 * first-run camera tutorial, all saved in PlayerPrefs. OnUpgradeBtn maps the clicked object's text
 * to one of ten upgrades and checks that upgrade's flag. It then compares the price shown in
 * itemPrice with TotalCoins. If the player can pay, it deducts the coins, sets the flag, bumps
 * UpgradeCount, stores the upgrade's effect value and reports the spend to GameAnalytics.
 * OnCrossBtn resets and hides the shared upgradeDialog and also ends every purchase. TUTORIAL
 * locks recipe buttons and starts FirstPic, which steps through tutorial pictures on real time.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Gameplay : BaseMenu
{
    /// <summary>
    /// The lookup key is the clicked object's Text content, not its name, so the label must read
    /// exactly one of the ten case labels. Any other text skips every purchase branch, though
    /// the coin label below is still refreshed. The price and the after-upgrade value are read from
    /// itemPrice and upgradeDialog rather than derived from the key, so those must already show the
    /// chosen item when this runs.
    /// </summary>
    public void OnUpgradeBtn(GameObject item)
    {
        string upgradeName = item.GetComponent<Text>().text;
        if (upgradeName != null)
        {
            switch (upgradeName)
            {
                // Every case follows one pattern keyed by its own flag. A flag of 1 means
                // already bought, so the dialog only swaps to its FullUpgraded view. A flag of
                // 0, which GetInt also returns for a missing key, means the item can be
                // bought. Any other stored value takes neither branch.
                case "Strawberry":
                    Debug.Log("In the case ");
                    if (PlayerPrefs.GetInt("StrawberryUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("StrawberryUpgrade") == 0)
                    {
                        Debug.Log("Item Price " + itemPrice.text);
                        Debug.Log("Total Price " + PlayerPrefs.GetInt("TotalCoins"));

                        // An item is affordable when its price is at most the balance, so the
                        // balance can reach zero but never goes below it here. For example, a
                        // price of 150 with 200 coins buys the item and leaves 50, while a
                        // price of 250 leaves everything unchanged. int.Parse throws if
                        // itemPrice holds anything but an integer.
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            // UpgradeCount counts purchases across all ten upgrades; each
                            // upgrade adds to it at most once because its flag blocks a second
                            // purchase.
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("StrawberryUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            // The balance is read again here rather than reused from the
                            // comparison, then reduced by the same parsed price.
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            // The amount reaches analytics as a float tagged with the item;
                            // for some items the tag differs from the case label (Chips,
                            // DonutBase, Machine, Burner).
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Strawberry");
                            // OnCrossBtn hides the dialog and restores its Panel and
                            // FullUpgraded defaults, undoing the two SetActive calls above. A
                            // completed purchase therefore always ends with the dialog closed
                            // in its default layout.
                            OnCrossBtn();

                            // The celebration child under the bought item's market tile is
                            // switched on; nothing in this method switches it off again.
                            Market.transform.Find("Strawberry").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                            // Here AfterValue is read after OnCrossBtn has hidden the dialog.
                            // Transform.Find also finds inactive children, so the read still
                            // returns the text.
                            PlayerPrefs.SetInt("PriceWithStrawberry", int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));

                        }
                        // Save runs whether or not the purchase went through, writing any
                        // changes above to disk.
                        PlayerPrefs.Save();
                    }
                    break;
                case "Chocolate":
                    // Chocolate uses the same flag pattern, but its stored price is computed
                    // differently below.
                    if (PlayerPrefs.GetInt("ChocolateUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("ChocolateUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("ChocolateUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Chocolate");
                            // Unlike the other cases, the stored value is a sum of PriceDonut
                            // and AfterValue; for example, 10 and 4 give PriceWithChocolate
                            // 14. PriceDonut is read at purchase time, and nothing here
                            // updates the sum if PriceDonut changes later.
                            PlayerPrefs.SetInt("PriceWithChocolate", PlayerPrefs.GetInt("PriceDonut", recipeValue[10]) + int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));
                            // In this case the value is stored before OnCrossBtn runs, while
                            // the dialog is still open.
                            OnCrossBtn();
                            Market.transform.Find("Chocolate").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Churo":
                    if (PlayerPrefs.GetInt("ChuroUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("ChuroUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("ChuroUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            // Churo is reported to analytics under the tag Chips.
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Chips");
                            // Churo stores AfterValue directly as PriceChuro, without the
                            // PriceWith prefix used by the toppings.
                            PlayerPrefs.SetInt("PriceChuro", int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));

                            OnCrossBtn();

                            Market.transform.Find("Churo").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "DonutsPrice":
                    // DonutsPrice sets the base donut price that the Chocolate case adds to.
                    if (PlayerPrefs.GetInt("DonutsPriceUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("DonutsPriceUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("DonutsPriceUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "DonutBase");

                            // The PriceDonut written here is the base that case 1 reads. The
                            // order in which Chocolate and DonutsPrice are bought therefore
                            // changes the stored chocolate value.
                            PlayerPrefs.SetInt("PriceDonut", int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));

                            OnCrossBtn();

                            Market.transform.Find("DonutsPrice").Find("Celeberation").gameObject.SetActive(true);
                             Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Blender":
                    if (PlayerPrefs.GetInt("BlenderUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("BlenderUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("BlenderUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            // Blender is reported to analytics under the tag Machine.
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Machine");
                            PlayerPrefs.SetInt("BlenderUpgrade", 1);
                            // Blender changes capacity rather than price: Totalshakes becomes
                            // a fixed 2, and AfterValue is not read.
                            PlayerPrefs.SetInt("Totalshakes", 2);
                            OnCrossBtn();
                            Market.transform.Find("Blender").Find("Celeberation").gameObject.SetActive(true);
                             Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Sprinkles":
                    if (PlayerPrefs.GetInt("SprinklesUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("SprinklesUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("SprinklesUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Sprinkles");
                            // Sprinkles stores AfterValue as PriceWithSprinkles.
                            PlayerPrefs.SetInt("PriceWithSprinkles", int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));

                            OnCrossBtn();

                            Market.transform.Find("Sprinkles").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Marshmallows":
                    if (PlayerPrefs.GetInt("MarshmallowsUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("MarshmallowsUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("MarshmallowsUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Marshmallows");

                            // The value is stored under PriceWithMarshallows, the exact key
                            // any reader must use.
                            PlayerPrefs.SetInt("PriceWithMarshallows", int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));

                            OnCrossBtn();
                            Market.transform.Find("Marshmallows").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Shake":
                    if (PlayerPrefs.GetInt("ShakeUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("ShakeUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("ShakeUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Shake");

                            // Shake stores its new price as PriceDrink, taken from AfterValue.
                            PlayerPrefs.SetInt("PriceDrink", int.Parse(upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<Text>().text));

                            OnCrossBtn();

                            Market.transform.Find("Shake").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Donuts":
                    if (PlayerPrefs.GetInt("DonutsUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("DonutsUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("DonutsUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            // Donuts is reported to analytics under the tag Burner.
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Burner");
                            // The burner upgrade sets DonutsOnBurner to a fixed 4; AfterValue
                            // is not read.
                            PlayerPrefs.SetInt("DonutsOnBurner", 4);

                            OnCrossBtn();

                            Market.transform.Find("Donuts").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;
                case "Tray":
                    if (PlayerPrefs.GetInt("TrayUpgrade") == 1)
                    {
                        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                        upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("TrayUpgrade") == 0)
                    {
                        if (int.Parse(itemPrice.text) <= PlayerPrefs.GetInt("TotalCoins"))
                        {
                            PlayerPrefs.SetInt("UpgradeCount", PlayerPrefs.GetInt("UpgradeCount") + 1);
                            PlayerPrefs.SetInt("TrayUpgrade", 1);
                            upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(true);
                            upgradeDialog.transform.Find("Panel").gameObject.SetActive(false);
                            int TotalCoins = PlayerPrefs.GetInt("TotalCoins");
                            TotalCoins -= int.Parse(itemPrice.text);
                            PlayerPrefs.SetInt("TotalCoins", TotalCoins);
                            GA_Analytics.RemoveVirtualCurrency("Coins", float.Parse(itemPrice.text), "DonutMode", "Tray");
                            // Tray likewise sets DonutsOnTray to a fixed 4, whatever the
                            // dialog shows.
                            PlayerPrefs.SetInt("DonutsOnTray", 4);

                            OnCrossBtn();

                            Market.transform.Find("Tray").Find("Celeberation").gameObject.SetActive(true);
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.sparkle);
                        }
                        PlayerPrefs.Save();
                    }

                    break;

                default:
                    break;
            }
        }
        // This runs for every click, matched or not, so the label always shows the saved balance.
        // PriceCheckAndDim runs only after the balance is final.
        Market.transform.Find("TotalCoinsBG").Find("TotalCoins").gameObject.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
        PriceCheckAndDim();
    }
    
    /// <summary>
    /// Closes the upgrade dialog and returns it to its default layout, with Panel visible and
    /// FullUpgraded hidden, so the next opening starts on the purchase view. Rewinding the
    /// TweenPosition lets the opening animation play again from its start.
    /// </summary>
    public void OnCrossBtn()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[0]);
        upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive(false);
        upgradeDialog.transform.Find("Panel").gameObject.SetActive(true);
        upgradeDialog.SetActive(false);
        upgradeDialog.GetComponent<TweenPosition>().ResetToBeginning();
        upgradeBlackBG.SetActive(false);
    }
    /// <summary>
    /// Plays the click sound and asks ConsoliAds to show a rewarded video; no coins change in this
    /// method.
    /// </summary>
    public void OnRewardedClick(GameObject btn)
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[0]);
        ConsoliAds.Instance.ShowRewardedVideo(3);
    }
    /// <summary>
    /// Adds a fixed 20 coins, so 35 becomes 55. It also opens RewardDialog over the black
    /// background, updates the coin label, saves, and reports the gain. Each call adds another 20.
    /// </summary>
    public void OnRewardExtraCustomer()
    {
        upgradeBlackBG.SetActive(true);
        Market.transform.Find("RewardDialog").gameObject.SetActive(true);
        Debug.Log("yayyyyyyy");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 20);
        Market.transform.Find("TotalCoinsBG").Find("TotalCoins").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
        PlayerPrefs.Save();
        GA_Analytics.AddVirtualCurrency("Coins", 20, "RewardedComplete");
        // This runs after the save so that it sees the raised balance.
        PriceCheckAndDim();
    }
    /// <summary>
    /// Closes what OnRewardExtraCustomer opened: the reward dialog and the black background.
    /// </summary>
    public void RewardCross()
    {
        upgradeBlackBG.SetActive(false);
        Market.transform.Find("RewardDialog").gameObject.SetActive(false);

    }
    /// <summary>
    /// Runs only while CameraTutorial reads 0, which includes a missing key. This method never
    /// changes that key, so every call repeats the tutorial until the key changes.
    /// </summary>
    public void TUTORIAL()
    {
        if (PlayerPrefs.GetInt("CameraTutorial") == 0)
        {
            // Starts the camera animation that FirstPic stops 0.9 seconds later.
            camera.GetComponent<Animator>().enabled = true;
            tutorial.SetActive(true);
            StartCoroutine(FirstPic());
            pauseButton.SetActive(false);
            // Disables the recipe buttons named 2 through 12, eleven in all, so only
            // lower-numbered recipes stay clickable during the tutorial.
            for (int i = 2; i < 13; i++)
            {
                recipePanel.transform.Find(i.ToString()).GetComponent<Button>().interactable = false;
            }
        }
    }
    /// <summary>
    /// WaitForSecondsRealtime ignores Time.timeScale, so the sequence advances even while the game
    /// is paused. After 0.9 seconds the camera animator is disabled, freezing the camera wherever
    /// the animation had reached. Pic1 then shows for 3 seconds and is replaced by Pic5.
    /// </summary>
    IEnumerator FirstPic()
    {
        yield return new WaitForSecondsRealtime(0.9f);
        camera.GetComponent<Animator>().enabled = false;
        tutorial.transform.Find("Pic1").gameObject.SetActive(true);
        yield return new WaitForSecondsRealtime(3f);
        tutorial.transform.Find("Pic1").gameObject.SetActive(false);
        tutorial.transform.Find("Pic5").gameObject.SetActive(true);
    }

}
