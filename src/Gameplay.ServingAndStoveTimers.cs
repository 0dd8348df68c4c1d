/*
 * Runs the serving and cooking cycle of the gameplay screen: matching dishes held by the chef to a
 * tapped customer, timing stove cooking and burning, and freeing work tables. TapCustomer checks
 * the right hand before the left against the order fields of a CustomerRecipe chosen by
 * recipeType, pays the customer, and resets which chef is shown. CookNBurn starts a per-stove
 * countdown on the progress bar; when it empties, the stove becomes "cooked" and a second
 * countdown on the same bar leads to "burned" unless CancelBurn stops it. Timers run on Invoke
 * with method-name strings, so each countdown method cancels its own pending call before
 * rescheduling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Gameplay : BaseMenu
{
    //------------------------------------- TapCustomer -------------------------------------
    public void TapCustomer(CustomerRecipe Recipe)
    {
        // The tap sound plays on every tap, even when neither hand holds a matching dish and
        // nothing else happens.
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);
        #region RecipeType 1

        // recipeType is a field, so only one of the three order-type blocks runs per tap. Type 1
        // expects one dish named by recipeName; types 2 and 3 expect several dishes tracked by a
        // counter.
        if (recipeType == 1)
        {
            #region Right Hand
            // The right hand is checked first. When both hands hold a matching dish, the right one
            // is served and the return below ends the tap, so the left needs another tap.
            if (!isChefRightHandFree)
            {
                // A dish must match the order name and also have Type "cooked"; a raw or burned
                // dish with the right name is ignored.
                if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName && Singleton<GameManager>.Instance.rightHandFood.Type == "cooked")
                {
                    // The first successful serve while the CameraTutorial preference is 0 closes
                    // the tutorial panel and saves the flag as 1, so this block runs once per
                    // save. This handling exists only in the right-hand branch.
                    if (PlayerPrefs.GetInt("CameraTutorial") == 0)
                    {
                        tutorial.transform.Find("Pic7").gameObject.SetActive(false);
                        tutorial.SetActive(false);
                        PlayerPrefs.SetInt("CameraTutorial", 1);
                        PlayerPrefs.Save();
                        // Resets the time scale to normal. Invoke-based stove timers depend on
                        // scaled time, while StoveOneCook waits in real time.
                        Time.timeScale = 1f;
                    }

                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.CoinCollect);
                    Debug.Log("Matched");
                    isChefRightHandFree = true;
                    // successfulCustomersServed counts paid customers only. For multi-dish orders
                    // it rises once, when the last dish is delivered.
                    successfulCustomersServed++;
                    // The coin total is held as the label's text and updated by parse-add-format.
                    // For example, "120" plus a value of 30 gives "150". The label must hold an
                    // integer or int.Parse throws.
                    totalCoinsText.text = (int.Parse(totalCoinsText.text) + Recipe.value).ToString();
                    coinparticle.SetActive(true);
                    // The customer is reset by CustomerID; only 1, 2 and 3 are handled, and any
                    // other ID is paid without being reset.
                    if (Recipe.CustomerID == 1)
                    {
                        ResetCustomerOne();
                    }
                    else if (Recipe.CustomerID == 2)
                    {
                        ResetCustomerTwo();
                    }
                    else if (Recipe.CustomerID == 3)
                    {
                        ResetCustomerThree();
                    }

                    #region Deactivating Chefs
                    // Every chef drops its right-hand food and is deactivated, then only chefs[0]
                    // is reactivated. This leaves the chef display with empty right hands
                    // regardless of which chef was showing.
                    for (int i = 0; i < chefs.Length; i++)
                    {
                        chefs[i].GetComponent<Chef>().LooseRightFood();
                        chefs[i].SetActive(false);
                    }
                    // chefs must contain at least one element, or this index throws after the
                    // customer has already been paid.
                    chefs[0].SetActive(true);
                    #endregion
                    // Returning here keeps the same tap from also serving a matching left-hand
                    // dish.
                    return;
                }
            }
            #endregion

            #region Left Hand
            // The left hand is checked only when the right hand held no served dish. Unlike the
            // right-hand branch, it has no return and no tutorial handling.
            if (!isChefLeftHandFree)
            {
                if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName && Singleton<GameManager>.Instance.leftHandFood.Type == "cooked")
                {
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.CoinCollect);
                    Debug.Log("Matched");
                    // Freeing the hand flag tells the rest of Gameplay that the left hand can take
                    // new food; the chef loop below clears the matching left-hand dish.
                    isChefLeftHandFree = true;
                    successfulCustomersServed++;
                    totalCoinsText.text = (int.Parse(totalCoinsText.text) + Recipe.value).ToString();
                    coinparticle.SetActive(true);
                    if (Recipe.CustomerID == 1)
                    {
                        ResetCustomerOne();
                    }
                    else if (Recipe.CustomerID == 2)
                    {
                        ResetCustomerTwo();
                    }
                    else if (Recipe.CustomerID == 3)
                    {
                        ResetCustomerThree();
                    }

                    #region Deactivating Chefs
                    for (int i = 0; i < chefs.Length; i++)
                    {
                        chefs[i].GetComponent<Chef>().LooseLeftFood();
                        chefs[i].SetActive(false);
                    }
                    chefs[0].SetActive(true);
                    #endregion
                }
            }
            #endregion
        }

        #endregion

        #region RecipeType 2

        // A type-2 order has two slots, recipeName1 and recipeName2. recipeTwoCounter counts the
        // dishes still owed, and payment waits until it reaches 0.
        if (recipeType == 2)
        {
            #region Right Hand
            if (!isChefRightHandFree)
            {
                // A dish may fill either slot. The Type check is nested separately, so a name
                // match on uncooked food falls through to the left-hand check.
                if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName1 || Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName2)
                {
                    if (Singleton<GameManager>.Instance.rightHandFood.Type == "cooked")
                    {
                        Debug.Log("Matched");
                        isChefRightHandFree = true;
                        // The counter drops before the slot is marked. For example, if the counter
                        // is 2, the first dish leaves 1 and only ticks a slot, and the second
                        // leaves 0 and pays.
                        Recipe.recipeTwoCounter--;
                        if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName1)
                        {
                            Recipe.typeTwo.transform.Find("Recipe1").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick1").gameObject.SetActive(true);
                            // Blanking the slot's name marks it as filled, so a later dish with
                            // that name is no longer counted against this slot. The matching
                            // Recipe1/Tick1 pair under typeTwo swaps to show the tick.
                            Recipe.recipeName1 = "";
                        }
                        else if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName2)
                        {
                            Recipe.typeTwo.transform.Find("Recipe2").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick2").gameObject.SetActive(true);
                            Recipe.recipeName2 = "";
                        }
                        // Only the final dish pays out and resets the customer; earlier dishes
                        // just tick their slot, but still free the hand and clear the chefs below.
                        if (Recipe.recipeTwoCounter == 0)
                        {
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.CoinCollect);
                            successfulCustomersServed++;
                            totalCoinsText.text = (int.Parse(totalCoinsText.text) + Recipe.value).ToString();
                            coinparticle.SetActive(true);
                            if (Recipe.CustomerID == 1)
                            {
                                ResetCustomerOne();
                            }
                            else if (Recipe.CustomerID == 2)
                            {
                                ResetCustomerTwo();
                            }
                            else if (Recipe.CustomerID == 3)
                            {
                                ResetCustomerThree();
                            }
                        }

                        #region Deactivating Chefs
                        // The chefs are cleared for every delivered dish, not just the final one,
                        // because the hand has been emptied either way.
                        for (int i = 0; i < chefs.Length; i++)
                        {
                            chefs[i].GetComponent<Chef>().LooseRightFood();
                            chefs[i].SetActive(false);
                        }
                        chefs[0].SetActive(true);
                        #endregion
                        // Ends the tap after a right-hand delivery so one tap never delivers two
                        // dishes.
                        return;
                    }
                }
            }
            #endregion

            #region Left Hand
            if (!isChefLeftHandFree)
            {
                // The left-hand type-2 path mirrors the right, except that it decrements the
                // counter after marking the slot; the result is the same.
                if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName1 || Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName2)
                {
                    if (Singleton<GameManager>.Instance.leftHandFood.Type == "cooked")
                    {
                        Debug.Log("Matched");
                        isChefLeftHandFree = true;
                        if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName1)
                        {
                            Recipe.typeTwo.transform.Find("Recipe1").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick1").gameObject.SetActive(true);
                            Recipe.recipeName1 = "";
                        }
                        else if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName2)
                        {
                            Recipe.typeTwo.transform.Find("Recipe2").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick2").gameObject.SetActive(true);
                            Recipe.recipeName2 = "";
                        }
                        // The decrement comes after the slot branches, so a dish matching neither
                        // slot cannot reach here; the outer name check already filtered it.
                        Recipe.recipeTwoCounter--;

                        if (Recipe.recipeTwoCounter == 0)
                        {
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.CoinCollect);
                            successfulCustomersServed++;
                            totalCoinsText.text = (int.Parse(totalCoinsText.text) + Recipe.value).ToString();
                            coinparticle.SetActive(true);
                            if (Recipe.CustomerID == 1)
                            {
                                ResetCustomerOne();
                            }
                            else if (Recipe.CustomerID == 2)
                            {
                                ResetCustomerTwo();
                            }
                            else if (Recipe.CustomerID == 3)
                            {
                                ResetCustomerThree();
                            }
                        }

                        #region Deactivating Chefs
                        for (int i = 0; i < chefs.Length; i++)
                        {
                            chefs[i].GetComponent<Chef>().LooseLeftFood();
                            chefs[i].SetActive(false);
                        }
                        chefs[0].SetActive(true);
                        #endregion
                    }
                }
            }
            #endregion
        }

        #endregion

        #region RecipeType 3

        // A type-3 order uses three slots, recipeName3 to recipeName5, with recipeThreeCounter. It
        // reuses the typeTwo object and its Recipe1–3 and Tick1–3 children.
        if (recipeType == 3)
        {
            #region Right Hand
            if (!isChefRightHandFree)
            {
                // Any of the three slot names qualifies; the else-if chain below then marks only
                // the first slot whose name matches.
                if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName3 || Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName4 || Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName5)
                {
                    if (Singleton<GameManager>.Instance.rightHandFood.Type == "cooked")
                    {
                        Debug.Log("Matched");
                        isChefRightHandFree = true;
                        // If the counter is 3, the third delivered dish brings it to 0 and
                        // triggers payment and the customer reset.
                        Recipe.recipeThreeCounter--;

                        if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName3)
                        {
                            // Slot recipeName3 maps to the first UI row, recipeName4 to the second
                            // and recipeName5 to the third.
                            Recipe.typeTwo.transform.Find("Recipe1").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick1").gameObject.SetActive(true);
                            Recipe.recipeName3 = "";
                        }
                        else if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName4)
                        {
                            Recipe.typeTwo.transform.Find("Recipe2").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick2").gameObject.SetActive(true);
                            Recipe.recipeName4 = "";
                        }
                        else if (Singleton<GameManager>.Instance.rightHandFood.recipeName == Recipe.recipeName5)
                        {
                            Recipe.typeTwo.transform.Find("Recipe3").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick3").gameObject.SetActive(true);
                            Recipe.recipeName5 = "";
                        }
                        // Payment works as in type 2: CoinCollect sound, served count, coin label
                        // and customer reset, all only once the counter reaches 0.
                        if (Recipe.recipeThreeCounter == 0)
                        {
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.CoinCollect);
                            successfulCustomersServed++;
                            totalCoinsText.text = (int.Parse(totalCoinsText.text) + Recipe.value).ToString();
                            coinparticle.SetActive(true);
                            if (Recipe.CustomerID == 1)
                            {
                                ResetCustomerOne();
                            }
                            else if (Recipe.CustomerID == 2)
                            {
                                ResetCustomerTwo();
                            }
                            else if (Recipe.CustomerID == 3)
                            {
                                ResetCustomerThree();
                            }
                        }
                        #region Deactivating Chefs
                        for (int i = 0; i < chefs.Length; i++)
                        {
                            chefs[i].GetComponent<Chef>().LooseRightFood();
                            chefs[i].SetActive(false);
                        }
                        chefs[0].SetActive(true);
                        #endregion
                        return;
                    }
                }
            }
            #endregion

            #region Left Hand
            if (!isChefLeftHandFree)
            {
                if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName3 || Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName4 || Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName5)
                {
                    if (Singleton<GameManager>.Instance.leftHandFood.Type == "cooked")
                    {
                        Debug.Log("Matched");
                        isChefLeftHandFree = true;

                        if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName3)
                        {
                            Recipe.typeTwo.transform.Find("Recipe1").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick1").gameObject.SetActive(true);
                            Recipe.recipeName3 = "";
                        }
                        else if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName4)
                        {
                            Recipe.typeTwo.transform.Find("Recipe2").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick2").gameObject.SetActive(true);
                            Recipe.recipeName4 = "";
                        }
                        else if (Singleton<GameManager>.Instance.leftHandFood.recipeName == Recipe.recipeName5)
                        {
                            Recipe.typeTwo.transform.Find("Recipe3").gameObject.SetActive(false);
                            Recipe.typeTwo.transform.Find("Tick3").gameObject.SetActive(true);
                            Recipe.recipeName5 = "";
                        }
                        // The counter drops after the slot is marked, mirroring the type-2
                        // left-hand order.
                        Recipe.recipeThreeCounter--;

                        if (Recipe.recipeThreeCounter == 0)
                        {
                            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.CoinCollect);
                            successfulCustomersServed++;
                            totalCoinsText.text = (int.Parse(totalCoinsText.text) + Recipe.value).ToString();
                            coinparticle.SetActive(true);
                            if (Recipe.CustomerID == 1)
                            {
                                ResetCustomerOne();
                            }
                            else if (Recipe.CustomerID == 2)
                            {
                                ResetCustomerTwo();
                            }
                            else if (Recipe.CustomerID == 3)
                            {
                                ResetCustomerThree();
                            }
                        }

                        #region Deactivating Chefs
                        for (int i = 0; i < chefs.Length; i++)
                        {
                            chefs[i].GetComponent<Chef>().LooseLeftFood();
                            chefs[i].SetActive(false);
                        }
                        chefs[0].SetActive(true);
                        #endregion
                    }
                }
            }
            #endregion
        }

        #endregion
    }

    //------------------------------------- CookNBurn -------------------------------------
    public void CookNBurn(int cookerNumber, int spriteAnimation)
    {
        // cookerNumber selects a cooker: 0–3 are capped stoves, 4–5 and 6–7 use a fire sprite
        // animation. Any other value does nothing. In each case the bar is reset to full with the
        // cooked sprite, and a countdown starts after 0.5 seconds.
        switch (cookerNumber)
        {
            case 0:
                stoves[0].transform.Find("Cap").gameObject.SetActive(true);
                stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[0].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                // During the tutorial (CameraTutorial is 0), stove 0 uses the real-time coroutine
                // instead of Invoke, so its bar still moves if the time scale has been changed.
                if (PlayerPrefs.GetInt("CameraTutorial") != 0)
                {
                    Invoke("CookStoveOne", 0.5f);
                }
                else
                {
                    // Each StoveOneCook call schedules the next by starting a new coroutine, so
                    // one call here drives the whole countdown.
                    StartCoroutine(StoveOneCook());
                }
                break;
            case 1:
                stoves[1].transform.Find("Cap").gameObject.SetActive(true);
                stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[1].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                // Stoves 1–3 use the same Invoke-driven countdown; the 0.5-second delay before the
                // first tick is in scaled time.
                Invoke("CookStoveTwo", 0.5f);
                break;
            case 2:
                stoves[2].transform.Find("Cap").gameObject.SetActive(true);
                stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[2].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                Invoke("CookStoveThree", 0.5f);
                break;
            case 3:
                stoves[3].transform.Find("Cap").gameObject.SetActive(true);
                stoves[3].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[3].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[3].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                Invoke("CookStoveFour", 0.5f);
                break;
            case 4:
                // Cookers 4–7 have no Cap. Their Animation child is shown instead, and one of its
                // SpriteAnimation components is restarted.
                stoves[4].transform.Find("Fire").Find("Animation").gameObject.SetActive(true);
                // spriteAnimation indexes the SpriteAnimation components on the Animation child,
                // so it must be within their count or the lookup throws.
                stoves[4].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].ResetToBeginning();
                stoves[4].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].enabled = true;
                stoves[4].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[4].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[4].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                Invoke("CookKarahiOne", 0.5f);
                break;
            case 5:
                stoves[5].transform.Find("Fire").Find("Animation").gameObject.SetActive(true);
                stoves[5].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].ResetToBeginning();
                stoves[5].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].enabled = true;
                stoves[5].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[5].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[5].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                Invoke("CookKarahiTwo", 0.5f);
                break;
            case 6:
                stoves[6].transform.Find("Fire").Find("Animation").gameObject.SetActive(true);
                stoves[6].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].ResetToBeginning();
                stoves[6].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].enabled = true;
                stoves[6].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[6].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[6].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                Invoke("CookTawaOne", 0.5f);
                break;
            case 7:
                stoves[7].transform.Find("Fire").Find("Animation").gameObject.SetActive(true);
                stoves[7].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].ResetToBeginning();
                stoves[7].transform.Find("Fire").Find("Animation").GetComponents<SpriteAnimation>()[spriteAnimation].enabled = true;
                stoves[7].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveCookedSprite;
                stoves[7].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
                stoves[7].transform.Find("Fire").Find("BarBG").gameObject.SetActive(true);
                Invoke("CookTawaTwo", 0.5f);
                break;
        }
    }

    /// <summary>
    /// Stops a cooker's burn countdown and hides its bar, for example when cooked food is taken.
    /// Only the capped stoves 0–3 also have their Cap hidden.
    /// </summary>
    public void CancelBurn(int cookerNumber)
    {
        switch (cookerNumber)
        {
            case 0:
                CancelInvoke("BurnStoveOne");
                stoves[0].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                // Hiding the Cap pairs with CookNBurn showing it for stoves 0–3.
                stoves[0].transform.Find("Cap").gameObject.SetActive(false);
                break;
            case 1:
                CancelInvoke("BurnStoveTwo");
                stoves[1].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                stoves[1].transform.Find("Cap").gameObject.SetActive(false);
                break;
            case 2:
                CancelInvoke("BurnStoveThree");
                stoves[2].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                stoves[2].transform.Find("Cap").gameObject.SetActive(false);
                break;
            case 3:
                CancelInvoke("BurnStoveFour");
                stoves[3].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                stoves[3].transform.Find("Cap").gameObject.SetActive(false);
                break;
            case 4:
                CancelInvoke("BurnKarahiOne");
                stoves[4].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                // Cookers 4–7 hide only their bar here; their fire animation object is left as it
                // is.
                break;
            case 5:
                CancelInvoke("BurnKarahiTwo");
                stoves[5].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                break;
            case 6:
                CancelInvoke("BurnTawaOne");
                stoves[6].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                break;
            case 7:
                CancelInvoke("BurnTawaTwo");
                stoves[7].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
                break;
        }
    }


    /// <summary>
    /// Frees a cutting table and a place table and zeroes their tap counters. 0 for either argument
    /// means none, so a caller can free only one kind.
    /// </summary>
    public void SetBoolNCountOfTables(int cutter,int place)
    {
        
        // cutter is 1-based. Cutter 3 frees isCuttingTablesFree[2]. The guard skips 0, but a value
        // past the array's length would throw.
        if(cutter>0)
        isCuttingTablesFree[cutter - 1] = true;

        // Cutters pair up per table: 1 and 2 are table one, 3 and 4 table two, 5 and 6 table
        // three. Each has its own tap counter.
        switch (cutter)
        {
            case 1:
                tapCountOnCutterTableOne1 = 0;
                break;
            case 2:
                tapCountOnCutterTableOne2 = 0;
                break;
            case 3:
                tapCountOnCutterTableTwo1 = 0;
                break;
            case 4:
                tapCountOnCutterTableTwo2 = 0;
                break;
            case 5:
                tapCountOnCutterTableThree1 = 0;
                break;
            case 6:
                tapCountOnCutterTableThree2 = 0;
                break;
        }

        // Place tables are also 1-based: place 2 frees isPlaceTableFree[1] and resets
        // tapCountPlaceTable2.
        if(place>0)
        isPlaceTableFree[place - 1] = true;

        switch (place)
        {
            case 1:
                tapCountPlaceTable1 = 0;
                break;
            case 2:
                tapCountPlaceTable2 = 0;
                break;
            case 3:
                tapCountPlaceTable3 = 0;
                break;
        }

    }

    /// <summary>
    /// Re-enables a table's Button component after a delay, letting it be tapped again once its
    /// animation has had time to play.
    /// </summary>
    IEnumerator SpriteAnimationWait(float time,GameObject table)
    {
        yield return new WaitForSeconds(time);
        {
            // The Button component itself is re-enabled, not its interactable flag.
            table.GetComponent<Button>().enabled = true;
        }
    }

    /// <summary>
    /// Plays the trash sound, opens the bin cap, replays the bin's Animator from its default state,
    /// and then closes the cap, with one second between steps.
    /// </summary>
    IEnumerator DustBinAnimation()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.itemTrashed);
        dustBinCap.GetComponent<TweenPosition>().PlayForward();
        yield return new WaitForSeconds(1f);
        // Rebind resets the Animator to its default state, so enabling it afterwards plays the
        // animation from the start each time.
        dustBin.GetComponent<Animator>().Rebind();
        dustBin.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        // Playing the same tween in reverse returns the cap to its starting position.
        dustBinCap.GetComponent<TweenPosition>().PlayReverse();
    }



    /// <summary>
    /// Cook countdown for stove 0. Each tick takes 0.02 off the bar every 0.09 seconds: 50 ticks,
    /// about 4.5 seconds of scaled time after the initial 0.5-second delay.
    /// </summary>
    public void CookStoveOne()
    {
        // Cancelling first means a stray extra scheduled call cannot make two countdowns run at
        // once and empty the bar twice as fast.
        CancelInvoke("CookStoveOne");
        // Image.fillAmount is clamped to 0–1 by Unity, so repeated subtraction ends at exactly 0
        // and the equality test in the else branch is reached.
        if (stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount != 0)
        {
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount -= 0.02f;
            // Rescheduling itself by name makes this method its own timer;
            // CancelInvoke("CookStoveOne") stops it.
            Invoke("CookStoveOne", 0.09f);
        }
        else if (stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount == 0.0f)
        {
            // At zero, the stove reports "cooked" and the bar is refilled with the burned sprite,
            // so the same bar now counts down toward burning.
            stoves[0].GetComponent<Stove>().Status = "cooked";
            // The sprite swap happens while the Status is already "cooked", marking the start of
            // the burn window.
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveBurnedSprite;
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
            // The burn countdown starts 0.5 seconds later and lasts as long as the cooking one,
            // about 4.5 seconds of ticks.
            Invoke("BurnStoveOne", 0.5f);
            // The stove's Button is enabled only once the food is cooked, so it can then be tapped
            // to take the food.
            stoves[0].GetComponent<Button>().enabled = true;

        }
    }

    /// <summary>
    /// Real-time version of CookStoveOne used during the tutorial, with the same 0.02 step every
    /// 0.09 seconds. At zero, it starts no burn countdown, so tutorial food on stove 0 stays
    /// "cooked".
    /// </summary>
    IEnumerator StoveOneCook()
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so this runs even while the game's time
        // scale is altered.
        yield return new WaitForSecondsRealtime(0.09f);
        if (stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount != 0)
        {
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount -= 0.02f;
            // Each tick starts a fresh coroutine instead of looping, so the countdown is a chain
            // of single-step coroutines.
            StartCoroutine(StoveOneCook());
        }
        else if (stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount == 0.0f)
        {
            stoves[0].GetComponent<Stove>().Status = "cooked";
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveBurnedSprite;
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
            stoves[0].GetComponent<Button>().enabled = true;
            if (PlayerPrefs.GetInt("CameraTutorial") == 0)
            {
                // Updates the tutorial prompt to tell the player the food is ready to collect.
                tutorial.transform.Find("Pic2").Find("Chef").Find("Text").GetComponent<Text>().text = "Your Food is Cooked Now Tap Cooker to pick it up";
            }
        }
    }

    /// <summary>
    /// Burn countdown for stove 0, begun by CookStoveOne and stopped by CancelBurn(0). It reaches
    /// "burned" after 50 more ticks.
    /// </summary>
    public void BurnStoveOne()
    {
        // As in the cook step, clearing any pending call first keeps a single countdown running.
        CancelInvoke("BurnStoveOne");
        if (stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount != 0)
        {
            stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount -= 0.02f;
            Invoke("BurnStoveOne", 0.09f);

        }
        else if (stoves[0].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount == 0.0f)
        {
            // "burned" replaces "cooked", so a dish taken after this point fails the "cooked"
            // check in TapCustomer.
            stoves[0].GetComponent<Stove>().Status = "burned";
            stoves[0].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
            // isStoveBurnt records the burn per stove index and is set only here, at the end of
            // the countdown; clearing it is not done in this method.
            isStoveBurnt[0] = true;
        }
    }

    /// <summary>
    /// Stove 1 cook countdown, identical to CookStoveOne but on stoves[1].
    /// </summary>
    public void CookStoveTwo()
    {
        CancelInvoke("CookStoveTwo");
        if (stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount != 0)
        {
            stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount -= 0.02f;
            Invoke("CookStoveTwo", 0.09f);
        }
        else if (stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount == 0.0f)
        {
            stoves[1].GetComponent<Stove>().Status = "cooked";
            stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveBurnedSprite;
            stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
            Invoke("BurnStoveTwo", 0.5f);
            stoves[1].GetComponent<Button>().enabled = true;

        }
    }

    /// <summary>
    /// Stove 1 burn countdown, started 0.5 seconds after cooking finishes and cancelled by
    /// CancelBurn(1).
    /// </summary>
    public void BurnStoveTwo()
    {
        CancelInvoke("BurnStoveTwo");
        if (stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount != 0)
        {
            stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount -= 0.02f;
            Invoke("BurnStoveTwo", 0.09f);

        }
        else if (stoves[1].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount == 0.0f)
        {
            stoves[1].GetComponent<Stove>().Status = "burned";
            stoves[1].transform.Find("Fire").Find("BarBG").gameObject.SetActive(false);
            // Marks stove 1 as burnt in the shared isStoveBurnt array.
            isStoveBurnt[1] = true;
        }
    }

    /// <summary>
    /// Stove 2 cook countdown, on the same timing as the other stoves.
    /// </summary>
    public void CookStoveThree()
    {
        CancelInvoke("CookStoveThree");
        if (stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount != 0)
        {
            stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount -= 0.02f;
            Invoke("CookStoveThree", 0.09f);
        }
        else if (stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount == 0.0f)
        {
            stoves[2].GetComponent<Stove>().Status = "cooked";
            stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().sprite = stoveBurnedSprite;
            stoves[2].transform.Find("Fire").Find("BarBG").Find("ProgressBar").GetComponent<Image>().fillAmount = 1;
            Invoke("BurnStoveThree", 0.5f);
            // Enabling the Button lets the player collect the cooked food before the burn
            // countdown, started just above, runs out.
            stoves[2].GetComponent<Button>().enabled = true;

        }
    }
}
