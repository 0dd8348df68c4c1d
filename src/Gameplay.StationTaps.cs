/*
 * Handles taps on the kitchen's prep and cooking stations and moves food between the chef's two
 * hands and a station. Each handler plays the tap sound and then checks whether the station is
 * free. A free station accepts a held item whose Type, Terminal and Stove strings match it,
 * checking the right hand before the left; a busy station gives its item to a free hand, again
 * right before left. Hand state lives in the isChefRightHandFree and isChefLeftHandFree fields and
 * in the GameManager singleton's rightHandFood and leftHandFood. Cutting and mixing boards play a
 * sprite animation and lock their button through WaitForSpriteAnimation; cooker, karahi and tawa
 * stoves start with CookNBurn and end with CancelBurn, and a burned stove is emptied into the dust
 * bin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class Gameplay : BaseMenu
{
    /// <summary>
    /// Moves cutter-bound food between a hand and this cutting board. On a free board it accepts
    /// food whose Terminal is "cutter" and Type is "raw". The right hand is checked first, so if
    /// both hands qualify only the right hand's item is placed. On a busy board it returns the item
    /// to a free hand as "minced" food with Terminal "direct", ready for a stove. Flags and the
    /// stored Food are set on board, while the image, animations and the CuttingBoard Type and
    /// sprite are reached through cuttingTables[board.ID].
    /// </summary>
    public void TapCutter1(CuttingBoard board)
    {
        // The sound plays on every tap, including taps that move nothing.
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);

        if (board.isCutterFree)
        {
            // isChefRightHandFree being false means the right hand holds something. Both strings
            // must match exactly: a Type of "Raw" fails here and falls through to the left-hand
            // check.
            if (isChefRightHandFree == false && Singleton<GameManager>.Instance.rightHandFood.Terminal == "cutter" && Singleton<GameManager>.Instance.rightHandFood.Type == "raw")
            {
                // The hand flag and the board flag flip together, so the next tap on this board
                // takes the pickup branch.
                isChefRightHandFree = true;
                board.isCutterFree = false;
                // Color is a struct, so the alpha change only takes effect once the modified copy
                // is assigned back. Alpha 1 shows the board image, and pickup later sets it to 0
                // to hide it.
                Color white = cuttingTables[board.ID].GetComponent<Image>().color;
                white.a = 1;
                cuttingTables[board.ID].GetComponent<Image>().color = white;
                cuttingTables[board.ID].GetComponent<CuttingBoard>().sprite = Singleton<GameManager>.Instance.rightHandFood.sprite;
                // The board keeps the food's Stove value in its Type field. Pickup copies it back
                // into the hand's Stove, which the stove handlers compare against "cooker",
                // "karahi" or "tawa".
                cuttingTables[board.ID].GetComponent<CuttingBoard>().Type = Singleton<GameManager>.Instance.rightHandFood.Stove;
                // A new Food is given to CopyHand so the board holds its own object; its ID,
                // ID_Cutter and TawaAnimationID are read back when the item is picked up.
                board.food = new Food();
                Singleton<GameManager>.Instance.rightHandFood.CopyHand(board.food);
                // ID_Cutter indexes the table's SpriteAnimation components in component order. For
                // example, ID_Cutter 1 selects the second component, and a value past the last
                // component throws.
                cuttingTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.rightHandFood.ID_Cutter].ResetToBeginning();
                cuttingTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.rightHandFood.ID_Cutter].enabled = true;
                // The coroutine targets board.gameObject and disables its Button while the cutting
                // animation runs.
                StartCoroutine(WaitForSpriteAnimation(board.gameObject));
                // Frame 0 is shown at once, and SetNativeSize resizes the image rect to that
                // sprite's pixel size.
                cuttingTables[board.ID].GetComponent<Image>().sprite = cuttingTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.rightHandFood.ID_Cutter].frames[0];
                cuttingTables[board.ID].GetComponent<Image>().SetNativeSize();
                // Every chef drops the right-hand item so that all chef objects agree, and every
                // chef is then hidden. This board's chef is shown only after the loop, otherwise
                // the loop would hide it again; Chef_Index must be a valid index into chefs.
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseRightFood();
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else if (isChefLeftHandFree == false && Singleton<GameManager>.Instance.leftHandFood.Terminal == "cutter" && Singleton<GameManager>.Instance.leftHandFood.Type == "raw")
            {
                // This is the same placement as the right-hand branch. It is reached only when the
                // right hand did not qualify.
                isChefLeftHandFree = true;
                board.isCutterFree = false;
                Color white = cuttingTables[board.ID].GetComponent<Image>().color;
                white.a = 1;
                cuttingTables[board.ID].GetComponent<Image>().color = white;
                cuttingTables[board.ID].GetComponent<CuttingBoard>().sprite = Singleton<GameManager>.Instance.leftHandFood.sprite;
                cuttingTables[board.ID].GetComponent<CuttingBoard>().Type = Singleton<GameManager>.Instance.leftHandFood.Stove;
                board.food = new Food();
                Singleton<GameManager>.Instance.leftHandFood.CopyHand(board.food);
                cuttingTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.leftHandFood.ID_Cutter].ResetToBeginning();
                cuttingTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.leftHandFood.ID_Cutter].enabled = true;
                StartCoroutine(WaitForSpriteAnimation(board.gameObject));
                cuttingTables[board.ID].GetComponent<Image>().sprite = cuttingTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.leftHandFood.ID_Cutter].frames[0];
                cuttingTables[board.ID].GetComponent<Image>().SetNativeSize();
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseLeftFood();
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else
            {
                // No held item matched, so nothing moves, but the view still switches to this
                // board's chef.
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }

        }
        else if (board.isCutterFree == false)
        {
            // Pickup needs an empty hand, and the right hand takes the item if both are empty. If
            // both hands are full, the else branch leaves the item on the board.
            if (isChefRightHandFree)
            {
                // The hand becomes occupied and the board becomes free again; setting alpha to 0
                // hides the board image.
                isChefRightHandFree = false;
                board.isCutterFree = true;
                Color white = cuttingTables[board.ID].GetComponent<Image>().color;
                white.a = 0;
                cuttingTables[board.ID].GetComponent<Image>().color = white;
                // The hand takes whatever sprite the board Image shows at the moment of the tap,
                // such as the frame the cutting animation left on it.
                Singleton<GameManager>.Instance.rightHandFood.sprite = cuttingTables[board.ID].GetComponent<Image>().sprite;
                // Cutting sets Type to "minced" and Terminal to "direct". The cooker and tawa
                // handlers accept that combination, but the karahi handler accepts only "raw".
                Singleton<GameManager>.Instance.rightHandFood.Type = "minced";
                Singleton<GameManager>.Instance.rightHandFood.Terminal = "direct";
                Singleton<GameManager>.Instance.rightHandFood.Stove = cuttingTables[board.ID].GetComponent<CuttingBoard>().Type;
                // These IDs come from the Food stored at placement, so a stove later indexes
                // cookedSprites and animations with the same numbers.
                Singleton<GameManager>.Instance.rightHandFood.ID = board.food.ID;
                Singleton<GameManager>.Instance.rightHandFood.ID_Cutter = board.food.ID_Cutter;
                Singleton<GameManager>.Instance.rightHandFood.TawaAnimationID = board.food.TawaAnimationID;
                // recipeName is read through cuttingTables[board.ID] rather than board.
                Singleton<GameManager>.Instance.rightHandFood.recipeName = cuttingTables[board.ID].GetComponent<CuttingBoard>().food.recipeName;
                for (int i = 0; i < chefs.Length; i++)
                {
                    // Each chef receives the updated right-hand food before it is hidden, so the
                    // chef shown afterwards displays the item.
                    chefs[i].GetComponent<Chef>().SetFoodRight(Singleton<GameManager>.Instance.rightHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else if (isChefLeftHandFree == true)
            {
                // This is the left-hand version of the pickup. It runs only when the right hand is
                // full and the left hand is empty.
                isChefLeftHandFree = false;
                board.isCutterFree = true;
                Color white = cuttingTables[board.ID].GetComponent<Image>().color;
                white.a = 0;
                cuttingTables[board.ID].GetComponent<Image>().color = white;
                Singleton<GameManager>.Instance.leftHandFood.sprite = cuttingTables[board.ID].GetComponent<Image>().sprite;
                Singleton<GameManager>.Instance.leftHandFood.Type = "minced";
                Singleton<GameManager>.Instance.leftHandFood.Terminal = "direct";
                Singleton<GameManager>.Instance.leftHandFood.Stove = cuttingTables[board.ID].GetComponent<CuttingBoard>().Type;
                Singleton<GameManager>.Instance.leftHandFood.ID = board.food.ID;
                Singleton<GameManager>.Instance.leftHandFood.ID_Cutter = board.food.ID_Cutter;
                Singleton<GameManager>.Instance.leftHandFood.TawaAnimationID = board.food.TawaAnimationID;
                Singleton<GameManager>.Instance.leftHandFood.recipeName = cuttingTables[board.ID].GetComponent<CuttingBoard>().food.recipeName;
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodLeft(Singleton<GameManager>.Instance.leftHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else
            {
                // Both hands already hold something, so the board keeps its item and only the chef
                // view changes.
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }

        }
    }

    /// <summary>
    /// Follows the same flow as TapCutter1 for a mixing table. It accepts raw food whose Terminal
    /// is "mixing", works on placeTables[board.ID] and its MixingBoard component, and returns the
    /// item as "minced" with Terminal "direct". The Debug.Log calls only report which branch runs.
    /// </summary>
    public void TapMixing1(MixingBoard board)
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);
        Debug.Log("InFunction");
        if (board.isMixingTableFree)
        {
            Debug.Log("TableFree");
            if (isChefRightHandFree == false && Singleton<GameManager>.Instance.rightHandFood.Terminal == "mixing" && Singleton<GameManager>.Instance.rightHandFood.Type == "raw")
            {
                Debug.Log("HandFree");

                isChefRightHandFree = true;
                // The mixing board uses its own isMixingTableFree flag in the same way the cutter
                // uses isCutterFree.
                board.isMixingTableFree = false;
                Color white = placeTables[board.ID].GetComponent<Image>().color;
                white.a = 1;
                placeTables[board.ID].GetComponent<Image>().color = white;
                placeTables[board.ID].GetComponent<MixingBoard>().sprite = Singleton<GameManager>.Instance.rightHandFood.sprite;
                placeTables[board.ID].GetComponent<MixingBoard>().Type = Singleton<GameManager>.Instance.rightHandFood.Stove;

                board.food = new Food();
                Singleton<GameManager>.Instance.rightHandFood.CopyHand(board.food);
                // ID_Cutter also selects the SpriteAnimation on a mixing table, so it must be
                // within the range of that table's components.
                placeTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.rightHandFood.ID_Cutter].ResetToBeginning();
                placeTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.rightHandFood.ID_Cutter].enabled = true;
                // The button lock is the same as on the cutter, with the same 4.2 second span.
                StartCoroutine(WaitForSpriteAnimation(board.gameObject));
                placeTables[board.ID].GetComponent<Image>().sprite = placeTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.rightHandFood.ID_Cutter].frames[0];
                placeTables[board.ID].GetComponent<Image>().SetNativeSize();
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseRightFood();
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else if (isChefLeftHandFree == false && Singleton<GameManager>.Instance.leftHandFood.Terminal == "mixing" && Singleton<GameManager>.Instance.leftHandFood.Type == "raw")
            {
                isChefLeftHandFree = true;
                board.isMixingTableFree = false;
                Color white = placeTables[board.ID].GetComponent<Image>().color;
                white.a = 1;
                placeTables[board.ID].GetComponent<Image>().color = white;
                placeTables[board.ID].GetComponent<MixingBoard>().sprite = Singleton<GameManager>.Instance.leftHandFood.sprite;
                placeTables[board.ID].GetComponent<MixingBoard>().Type = Singleton<GameManager>.Instance.leftHandFood.Stove;
                board.food = new Food();
                Singleton<GameManager>.Instance.leftHandFood.CopyHand(board.food);
                placeTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.leftHandFood.ID_Cutter].ResetToBeginning();
                placeTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.leftHandFood.ID_Cutter].enabled = true;
                StartCoroutine(WaitForSpriteAnimation(board.gameObject));
                placeTables[board.ID].GetComponent<Image>().sprite = placeTables[board.ID].GetComponents<SpriteAnimation>()[Singleton<GameManager>.Instance.leftHandFood.ID_Cutter].frames[0];
                placeTables[board.ID].GetComponent<Image>().SetNativeSize();
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseLeftFood();
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
        }
        else if (board.isMixingTableFree == false)
        {
            if (isChefRightHandFree)
            {
                // Pickup from the mixing table mirrors the cutter and reads the Stove value back
                // from MixingBoard.Type.
                isChefRightHandFree = false;
                board.isMixingTableFree = true;
                Color white = placeTables[board.ID].GetComponent<Image>().color;
                white.a = 0;
                placeTables[board.ID].GetComponent<Image>().color = white;
                Singleton<GameManager>.Instance.rightHandFood.sprite = placeTables[board.ID].GetComponent<Image>().sprite;
                // Mixed food also becomes "minced", so the cooker and tawa accept it but the
                // karahi refuses it.
                Singleton<GameManager>.Instance.rightHandFood.Type = "minced";
                Singleton<GameManager>.Instance.rightHandFood.Terminal = "direct";
                Singleton<GameManager>.Instance.rightHandFood.Stove = placeTables[board.ID].GetComponent<MixingBoard>().Type;
                Singleton<GameManager>.Instance.rightHandFood.ID = board.food.ID;
                Singleton<GameManager>.Instance.rightHandFood.ID_Cutter = board.food.ID_Cutter;
                Singleton<GameManager>.Instance.rightHandFood.TawaAnimationID = board.food.TawaAnimationID;
                Singleton<GameManager>.Instance.rightHandFood.recipeName = placeTables[board.ID].GetComponent<MixingBoard>().food.recipeName;

                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodRight(Singleton<GameManager>.Instance.rightHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else if (isChefLeftHandFree == true)
            {
                isChefLeftHandFree = false;
                board.isMixingTableFree = true;
                Color white = placeTables[board.ID].GetComponent<Image>().color;
                white.a = 0;
                placeTables[board.ID].GetComponent<Image>().color = white;
                Singleton<GameManager>.Instance.leftHandFood.sprite = placeTables[board.ID].GetComponent<Image>().sprite;
                Singleton<GameManager>.Instance.leftHandFood.Type = "minced";
                Singleton<GameManager>.Instance.leftHandFood.Terminal = "direct";
                Singleton<GameManager>.Instance.leftHandFood.Stove = placeTables[board.ID].GetComponent<MixingBoard>().Type;
                Singleton<GameManager>.Instance.leftHandFood.ID = board.food.ID;
                Singleton<GameManager>.Instance.leftHandFood.ID_Cutter = board.food.ID_Cutter;
                Singleton<GameManager>.Instance.leftHandFood.TawaAnimationID = board.food.TawaAnimationID;
                Singleton<GameManager>.Instance.leftHandFood.recipeName = placeTables[board.ID].GetComponent<MixingBoard>().food.recipeName;
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodLeft(Singleton<GameManager>.Instance.leftHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[board.Chef_Index].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Locks a station's Button while its animation plays. The Button is disabled after 0.1 seconds
    /// and enabled again 4.1 seconds later, 4.2 seconds after the tap in all. Each placement starts
    /// its own coroutine for the board it was given.
    /// </summary>
    IEnumerator WaitForSpriteAnimation(GameObject cutter)
    {
        // For the first 0.1 seconds after placement the Button is still enabled.
        yield return new WaitForSeconds(0.1f);
        cutter.GetComponent<Button>().enabled = false;
        // While the Button is disabled, taps through it cannot reach the board, so the item cannot
        // be collected in the middle of the animation.
        yield return new WaitForSeconds(4.1f);
        cutter.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// Handles taps on a cooker. A free cooker accepts food with Terminal "direct" and Stove
    /// "cooker" whose Type is "raw" or "minced". A busy cooker gives its food to a free hand only
    /// when Status is "cooked", and empties into the dust bin when Status is "burned". With any
    /// other Status, such as while the food is still cooking, a tap only plays the sound and does
    /// not switch chefs.
    /// </summary>
    public void TapCooker1(Stove stove)
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);
        if (stove.isStoveFree == true)
        {
            // The two alternatives differ only in Type, so raw food and food that has been through
            // the cutter or mixing table are both accepted.
            if (!isChefRightHandFree && ((Singleton<GameManager>.Instance.rightHandFood.Type == "raw" && Singleton<GameManager>.Instance.rightHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.rightHandFood.Stove == "cooker") || (Singleton<GameManager>.Instance.rightHandFood.Type == "minced" && Singleton<GameManager>.Instance.rightHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.rightHandFood.Stove == "cooker")))
            {
                // The stove keeps recipeName and ID itself so it can hand them back when the food
                // is collected.
                stove.isStoveFree = false;
                isChefRightHandFree = true;
                stove.recipeName = Singleton<GameManager>.Instance.rightHandFood.recipeName;
                stove.ID = Singleton<GameManager>.Instance.rightHandFood.ID;
                // The cooker passes -1 as the second argument, where the karahi and tawa pass an
                // animation index taken from the food.
                CookNBurn(stove.stoveCookID, -1);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseRightFood();
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);

                // PlayerPrefs.GetInt returns 0 for a key that was never set, so the tutorial text
                // is also updated on a first run.
                if (PlayerPrefs.GetInt("CameraTutorial") == 0)
                {
                    tutorial.transform.Find("Pic2").Find("Chef").Find("Text").GetComponent<Text>().text = "Wait For the Food To Cook";
                }


            }
            else if (!isChefLeftHandFree && ((Singleton<GameManager>.Instance.leftHandFood.Type == "raw" && Singleton<GameManager>.Instance.leftHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.leftHandFood.Stove == "cooker") || (Singleton<GameManager>.Instance.leftHandFood.Type == "minced" && Singleton<GameManager>.Instance.leftHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.leftHandFood.Stove == "cooker")))
            {
                // The left-hand placement on the cooker does the same work without touching the
                // tutorial text.
                stove.isStoveFree = false;
                isChefLeftHandFree = true;
                stove.recipeName = Singleton<GameManager>.Instance.leftHandFood.recipeName;
                stove.ID = Singleton<GameManager>.Instance.leftHandFood.ID;
                CookNBurn(stove.stoveCookID, -1);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseLeftFood();
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);


            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
        }
        else if (stove.isStoveFree == false && stove.Status == "cooked")
        {
            // Only an empty hand can take cooked food, and the right hand is checked before the
            // left.
            if (isChefRightHandFree && stove.Status == "cooked")
            {
                stove.isStoveFree = true;
                isChefRightHandFree = false;
                // Type is copied from Status while Status still reads "cooked", so this copy must
                // stay before Status is cleared a few lines below.
                Singleton<GameManager>.Instance.rightHandFood.recipeName = stove.recipeName;
                Singleton<GameManager>.Instance.rightHandFood.ID = stove.ID;
                // cookedSprites is indexed by the ID saved at placement. For example, food placed
                // with ID 3 comes back with cookedSprites[3].
                Singleton<GameManager>.Instance.rightHandFood.sprite = cookedSprites[stove.ID];
                Singleton<GameManager>.Instance.rightHandFood.Type = stove.Status;
                // After this the stove is free with an empty Status, ready for the next placement.
                stove.Status = string.Empty;
                Debug.Log("REcipe name is " + Singleton<GameManager>.Instance.rightHandFood.recipeName);
                // CancelBurn receives the same stoveCookID that CookNBurn received when the food
                // was placed.
                CancelBurn(stove.stoveCookID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodRight(Singleton<GameManager>.Instance.rightHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);

                // In the tutorial, collecting cooked food replaces picture Pic2 with Pic7.
                if (PlayerPrefs.GetInt("CameraTutorial") == 0)
                {
                    tutorial.transform.Find("Pic2").gameObject.SetActive(false);
                    tutorial.transform.Find("Pic7").gameObject.SetActive(true);
                }

            }
            else if (isChefLeftHandFree == true && stove.Status == "cooked")
            {
                // This is the left-hand pickup and does not change the tutorial.
                stove.isStoveFree = true;
                isChefLeftHandFree = false;
                Singleton<GameManager>.Instance.leftHandFood.recipeName = stove.recipeName;
                Singleton<GameManager>.Instance.leftHandFood.ID = stove.ID;
                Singleton<GameManager>.Instance.leftHandFood.sprite = cookedSprites[stove.ID];
                Singleton<GameManager>.Instance.leftHandFood.Type = stove.Status;
                stove.Status = string.Empty;
                CancelBurn(stove.stoveCookID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodLeft(Singleton<GameManager>.Instance.leftHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
        }
        else if (stove.isStoveFree == false && stove.Status == "burned")
        {
            // Burned food never reaches a hand: the stove is emptied and freed, the dust bin
            // animation runs, and neither the hand flags nor the chefs change.
            StartCoroutine(DustBinAnimation());
            stove.Status = string.Empty;
            stove.isStoveFree = true;
            CancelBurn(stove.stoveCookID);
        }
    }

    /// <summary>
    /// Handles taps on a karahi. It accepts only raw food with Terminal "direct" and Stove
    /// "karahi", so minced food from the boards is refused. The cooked and burned branches also
    /// turn off the Fire/Animation child of stoves[stove.stoveCookID].
    /// </summary>
    public void TapKarahi1(Stove stove)
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);
        if (stove.isStoveFree == true)
        {
            if (!isChefRightHandFree && Singleton<GameManager>.Instance.rightHandFood.Type == "raw" && Singleton<GameManager>.Instance.rightHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.rightHandFood.Stove == "karahi")
            {
                stove.isStoveFree = false;
                isChefRightHandFree = true;
                stove.recipeName = Singleton<GameManager>.Instance.rightHandFood.recipeName;
                stove.ID = Singleton<GameManager>.Instance.rightHandFood.ID;
                // The karahi passes the food's ID_Cutter to CookNBurn.
                CookNBurn(stove.stoveCookID, Singleton<GameManager>.Instance.rightHandFood.ID_Cutter);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseRightFood();
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);

            }
            else if (!isChefLeftHandFree && Singleton<GameManager>.Instance.leftHandFood.Type == "raw" && Singleton<GameManager>.Instance.leftHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.leftHandFood.Stove == "karahi")
            {
                stove.isStoveFree = false;
                isChefLeftHandFree = true;
                stove.recipeName = Singleton<GameManager>.Instance.leftHandFood.recipeName;
                stove.ID = Singleton<GameManager>.Instance.leftHandFood.ID;
                CookNBurn(stove.stoveCookID, Singleton<GameManager>.Instance.leftHandFood.ID_Cutter);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseLeftFood();
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);

            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
        }
        else if (stove.isStoveFree == false && stove.Status == "cooked")
        {
            // Cooked karahi food goes to an empty hand in the same order as on the cooker, right
            // hand first.
            if (isChefRightHandFree && stove.Status == "cooked")
            {
                stove.isStoveFree = true;
                isChefRightHandFree = false;
                // The fire animation is found through the stoves array entry at stoveCookID, not
                // through the stove parameter itself.
                stoves[stove.stoveCookID].transform.Find("Fire").Find("Animation").gameObject.SetActive(false);
                Singleton<GameManager>.Instance.rightHandFood.recipeName = stove.recipeName;
                Singleton<GameManager>.Instance.rightHandFood.ID = stove.ID;
                Singleton<GameManager>.Instance.rightHandFood.sprite = cookedSprites[stove.ID];
                Singleton<GameManager>.Instance.rightHandFood.Type = stove.Status;
                stove.Status = string.Empty;
                Debug.Log("REcipe name is " + Singleton<GameManager>.Instance.rightHandFood.recipeName);
                CancelBurn(stove.stoveCookID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodRight(Singleton<GameManager>.Instance.rightHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
            else if (isChefLeftHandFree == true && stove.Status == "cooked")
            {
                // The left-hand pickup also hides the fire before it copies the food.
                stove.isStoveFree = true;
                isChefLeftHandFree = false;
                stoves[stove.stoveCookID].transform.Find("Fire").Find("Animation").gameObject.SetActive(false);
                Singleton<GameManager>.Instance.leftHandFood.recipeName = stove.recipeName;
                Singleton<GameManager>.Instance.leftHandFood.ID = stove.ID;
                Singleton<GameManager>.Instance.leftHandFood.sprite = cookedSprites[stove.ID];
                Singleton<GameManager>.Instance.leftHandFood.Type = stove.Status;
                stove.Status = string.Empty;
                CancelBurn(stove.stoveCookID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodLeft(Singleton<GameManager>.Instance.leftHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
        }
        else if (stove.isStoveFree == false && stove.Status == "burned")
        {
            // The dust bin clear also hides the fire on this stove.
            StartCoroutine(DustBinAnimation());
            stove.Status = string.Empty;
            stove.isStoveFree = true;
            stoves[stove.stoveCookID].transform.Find("Fire").Find("Animation").gameObject.SetActive(false);
            CancelBurn(stove.stoveCookID);
        }
    }

    /// <summary>
    /// Handles taps on a tawa. Like the cooker, it accepts raw or minced food with Terminal
    /// "direct", here with Stove "tawa". Like the karahi, it hides the Fire/Animation child on
    /// pickup and when clearing burned food.
    /// </summary>
    public void TapTawa1(Stove stove)
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);
        if (stove.isStoveFree == true)
        {
            // Raw and minced food are both accepted, so items from the cutter or mixing table can
            // go straight onto the tawa.
            if (!isChefRightHandFree && ((Singleton<GameManager>.Instance.rightHandFood.Type == "raw" && Singleton<GameManager>.Instance.rightHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.rightHandFood.Stove == "tawa") || (Singleton<GameManager>.Instance.rightHandFood.Type == "minced" && Singleton<GameManager>.Instance.rightHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.rightHandFood.Stove == "tawa")))
            {
                stove.isStoveFree = false;
                isChefRightHandFree = true;
                stove.recipeName = Singleton<GameManager>.Instance.rightHandFood.recipeName;
                stove.ID = Singleton<GameManager>.Instance.rightHandFood.ID;
                // The tawa passes TawaAnimationID, which the board pickup copied into the hand
                // from the Food stored at placement.
                CookNBurn(stove.stoveCookID, Singleton<GameManager>.Instance.rightHandFood.TawaAnimationID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseRightFood();
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);

            }
            else if (!isChefLeftHandFree && ((Singleton<GameManager>.Instance.leftHandFood.Type == "raw" && Singleton<GameManager>.Instance.leftHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.leftHandFood.Stove == "tawa") || (Singleton<GameManager>.Instance.leftHandFood.Type == "minced" && Singleton<GameManager>.Instance.leftHandFood.Terminal == "direct" && Singleton<GameManager>.Instance.leftHandFood.Stove == "tawa")))
            {
                stove.isStoveFree = false;
                isChefLeftHandFree = true;
                stove.recipeName = Singleton<GameManager>.Instance.leftHandFood.recipeName;
                stove.ID = Singleton<GameManager>.Instance.leftHandFood.ID;
                CookNBurn(stove.stoveCookID, Singleton<GameManager>.Instance.leftHandFood.TawaAnimationID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().LooseLeftFood();
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);


            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
        }
        else if (stove.isStoveFree == false && stove.Status == "cooked")
        {
            // Pickup order and field copying match the cooker and karahi: Type takes "cooked"
            // before Status is cleared.
            if (isChefRightHandFree && stove.Status == "cooked")
            {
                stove.isStoveFree = true;
                isChefRightHandFree = false;
                stoves[stove.stoveCookID].transform.Find("Fire").Find("Animation").gameObject.SetActive(false);
                Singleton<GameManager>.Instance.rightHandFood.recipeName = stove.recipeName;
                Singleton<GameManager>.Instance.rightHandFood.ID = stove.ID;
                Singleton<GameManager>.Instance.rightHandFood.sprite = cookedSprites[stove.ID];
                Singleton<GameManager>.Instance.rightHandFood.Type = stove.Status;
                stove.Status = string.Empty;
                Debug.Log("REcipe name is " + Singleton<GameManager>.Instance.rightHandFood.recipeName);
                CancelBurn(stove.stoveCookID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodRight(Singleton<GameManager>.Instance.rightHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
            else if (isChefLeftHandFree == true && stove.Status == "cooked")
            {
                // The left-hand pickup mirrors the right-hand one, minus the Debug.Log.
                stove.isStoveFree = true;
                isChefLeftHandFree = false;
                stoves[stove.stoveCookID].transform.Find("Fire").Find("Animation").gameObject.SetActive(false);
                Singleton<GameManager>.Instance.leftHandFood.recipeName = stove.recipeName;
                Singleton<GameManager>.Instance.leftHandFood.ID = stove.ID;
                Singleton<GameManager>.Instance.leftHandFood.sprite = cookedSprites[stove.ID];
                Singleton<GameManager>.Instance.leftHandFood.Type = stove.Status;
                stove.Status = string.Empty;
                CancelBurn(stove.stoveCookID);
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].GetComponent<Chef>().SetFoodLeft(Singleton<GameManager>.Instance.leftHandFood);
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
            else
            {
                for (int i = 0; i < chefs.Length; i++)
                {
                    chefs[i].SetActive(false);
                }
                chefs[stove.Chef_Index].SetActive(true);
            }
        }
        else if (stove.isStoveFree == false && stove.Status == "burned")
        {
            // Burned food on the tawa is handled as on the karahi: dust bin animation, empty
            // Status, stove freed, fire hidden and CancelBurn called.
            StartCoroutine(DustBinAnimation());
            stove.Status = string.Empty;
            stove.isStoveFree = true;
            stoves[stove.stoveCookID].transform.Find("Fire").Find("Animation").gameObject.SetActive(false);
            CancelBurn(stove.stoveCookID);
        }
    }
}
