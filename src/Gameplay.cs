/*
 * Runs one level of a serving game: Start restores saved state (tutorial flags, upgraded prices,
 * unlocked stoves, recipe count), resets the shared window flags and stove arrays, then opens the
 * briefing, which freezes time. Play unfreezes time, sets how many dishes each order holds from
 * the level number, and calls NextCustomer. NextCustomer seats a customer at the middle window at
 * once and, on later levels, schedules the right and left windows with delayed Invoke calls. The
 * visited and total customer labels double as the level's counters, and all three windows being
 * free after the last visit ends the level. The tutorial screens pause the game through
 * Time.timeScale and use real-time coroutines so their delays still run while paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Gameplay : BaseMenu
{
    public GameObject coinparticle;
    public GameObject chefRecipe;
    public GameObject handTutorial;
    public GameObject pauseButton;
    public GameObject camera;
    public int pauseCount;
    public GameObject temp;
    [Header("CustomerReferences")]
    [Space(20)]
    public float customerTimer = 0.005f;
    [Header("Chef")]
    [Space(20)]
    public bool isChefRightHandFree = false;
    public bool isChefLeftHandFree = false;
    public GameObject[] chefs;
    [Header("RecipeType")]
    [Space(20)]
    public int recipeType = 0;
    /// <summary>
    /// Mirrors the middle customer's running order value; it is rewritten after each dish is added,
    /// so it ends as the full order total.
    /// </summary>
    public int C1R1 = 0;
    public int successfulCustomersServed = 0;
    public GameObject[] customers;
    public Sprite[] cookedFoodSprites;
    public int customer1recipe2 = 0;
    public int customer1recipe3 = 0;
    public int customer2recipe2 = 0;
    public int customer2recipe3 = 0;
    public int customer3recipe2 = 0;
    public int customer3recipe3 = 0;
    [Header("StoveReferences")]
    [Space(20)]
    public bool[] isStoveFree;
    public bool[] isStoveBurnt;
    public GameObject[] stoves;
    public Sprite stoveCookedSprite;
    public Sprite stoveBurnedSprite;


    [Header("RecipeReferences")]
    [Space(20)]

    public string[] recipeList;
    /// <summary>
    /// Parallel to recipeList and cookedFoodSprites: an order picks one index and reads all three
    /// arrays with it. Start overwrites seven of these entries with saved prices.
    /// </summary>
    public int[] recipeValue;
    public Sprite[] cookedSprites;

    [Header("DustBin")]
    [Space(20)]
    public GameObject dustBin;
    public GameObject dustBinCap;

    [Header("CutterTables")]
    [Space(20)]
    public bool[] isCuttingTablesFree;
    public GameObject[] cuttingTables;
    public bool[] isPlaceTableFree;
    public GameObject[] placeTables;
    public int tapCountOnCutterTableOne1 = 0;
    public int tapCountOnCutterTableOne2 = 0;
    public int tapCountOnCutterTableTwo1 = 0;
    public int tapCountOnCutterTableTwo2 = 0;
    public int tapCountOnCutterTableThree1 = 0;
    public int tapCountOnCutterTableThree2 = 0;
    public int tapCountPlaceTable1 = 0;
    public int tapCountPlaceTable2 = 0;
    public int tapCountPlaceTable3 = 0;
    [Header("FoodItems")]
    [Space(20)]
    public GameObject[] foodsList;
    [Header("UI_References")]
    [Space(20)]
    public Text totalCustomersInLevel = null;
    public Text visitedCustomersInLevel = null;
    public Text totalCoinsText;

    [Header("Dialog_References")]
    [Space(20)]
    public GameObject BG;
    public GameObject pauseDialog;
    public GameObject failDialog;
    public GameObject passDialog;
    public GameObject briefing;
    public GameObject RateUsDialog;

    [Header("PauseReferences")]
    [Space(20)]
    public Text levelNumber = null;
    public Text served;
    public Text total;

    [Header("LevelPassReferences")]
    [Space(20)]
    public GameObject starOne;
    public GameObject starTwo;
    public GameObject starThree;

    [Header("MarketReferences")]
    [Space(10)]
    public GameObject Market;
    public GameObject upgradeDialog;

    [Header("Upgrade References")]
    [Space(10)]
    Text tag = null;
    Text beforeValue = null;
    Text afterValue = null;
    public Text itemPrice = null;
    public GameObject upgradeBlackBG;
    [Header("TutorialGame")]
    [Space(10)]
    public int tutorialNextButtonCount = 0;
    public GameObject tutorial;
    public GameObject recipePanel;
    public GameObject BGRecipe;


    private void Start()
    {
        // Until the CameraTutorial flag is nonzero, these food, stove and table buttons are
        // disabled and the pause button is hidden, leaving only the tutorial inputs to tap.
        if (PlayerPrefs.GetInt("CameraTutorial") == 0)
        {
            foodsList[0].GetComponent<Button>().enabled = false;
            foodsList[1].GetComponent<Button>().enabled = false;
            foodsList[2].GetComponent<Button>().enabled = false;
            foodsList[3].GetComponent<Button>().enabled = false;
            stoves[1].GetComponent<Button>().enabled = false;
            cuttingTables[0].GetComponent<Button>().enabled = false;
            cuttingTables[1].GetComponent<Button>().enabled = false;
            placeTables[0].GetComponent<Button>().enabled = false;
            pauseButton.SetActive(false);

        }
        // Cleared so NextCustomer sees all three windows free; a flag left true would keep that
        // window from ever getting a customer this level.
        GameManager.Instance.rightWindowEngaged = false;
        GameManager.Instance.leftWindowEngaged = false;
        GameManager.Instance.middleWindowEngaged = false;
        SoundManager.Instance.PlayBackGround(1);

        // The current array value is passed as the default, so a price that was never saved keeps
        // its inspector value. Only indexes 1–4 and 9–11 can be changed this way.
        recipeValue[1] = PlayerPrefs.GetInt("PriceWithStrawberry", recipeValue[1]);
        recipeValue[2] = PlayerPrefs.GetInt("PriceChuro", recipeValue[2]);
        recipeValue[3] = PlayerPrefs.GetInt("PriceDrink", recipeValue[3]);
        recipeValue[4] = PlayerPrefs.GetInt("PriceWithChocolate", recipeValue[4]);
        recipeValue[9] = PlayerPrefs.GetInt("PriceWithMarshallows", recipeValue[9]);
        recipeValue[10] = PlayerPrefs.GetInt("PriceDonut", recipeValue[10]);
        recipeValue[11] = PlayerPrefs.GetInt("PriceWithSprinkles", recipeValue[11]);


        // The selected level's properties set the level number and the customer total; the total
        // label's text is what NextCustomer later parses as the cap on visits.
        GameManager.Instance.currentLevel = GameManager.Instance.selectedLevel.GetComponent<LevelPropertiesBurgerScene>().levelNumber;
        totalCustomersInLevel.text = GameManager.Instance.selectedLevel.GetComponent<LevelPropertiesBurgerScene>().totalCustomersInLevel.ToString();
        levelNumber.text = GameManager.Instance.selectedLevel.GetComponent<LevelPropertiesBurgerScene>().levelNumber.ToString();


        isChefLeftHandFree = true;
        isChefRightHandFree = true;
        isStoveFree = new bool[8];
        isStoveBurnt = new bool[8];
        // Every stove starts free and unburnt.
        for (int i = 0; i < 8; i++)
        {
            isStoveFree[i] = true;
            isStoveBurnt[i] = false;
        }
        // Both branches open the briefing; the first one also stores Tutorial as 1 the first time
        // a level starts.
        if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
            PlayerPrefs.Save();
            Briefing();
        }
        else
        {
            Briefing();
        }
        // These run after Briefing has set timeScale to 0, which they do not depend on: they only
        // update saved prefs and stove objects.
        SetRecipeRange();
        CheckUpgrades();
    }
    void OnEnable()
    {
        // Subscribes the reward handler while enabled; OnDisable removes it, so a disabled or
        // destroyed object is not called back by the ad event.
        ConsoliAds.onRewardedVideoAdCompletedEvent += OnRewardExtraCustomer;
    }

    void OnDisable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= OnRewardExtraCustomer;
    }
    public void ShowTutorial()
    {
        // Starts the tutorial at Pic1 and freezes game time; the Next handlers below step Pic1
        // through Pic5, and OnFinalNext restores time.
        tutorial.SetActive(true);
        tutorial.transform.Find("Pic1").gameObject.SetActive(true);
        Time.timeScale = 0f;
    }
    public void OnFirstNext()
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        tutorialNextButtonCount++;
        tutorial.transform.Find("Pic1").gameObject.SetActive(false);
        tutorial.transform.Find("Pic2").gameObject.SetActive(true);
    }
    public void OnSecondNext()
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        tutorialNextButtonCount++;
        tutorial.transform.Find("Pic2").gameObject.SetActive(false);
        tutorial.transform.Find("Pic3").gameObject.SetActive(true);
    }
    public void OnThirdNext()
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        tutorialNextButtonCount++;
        tutorial.transform.Find("Pic3").gameObject.SetActive(false);
        tutorial.transform.Find("Pic4").gameObject.SetActive(true);
    }
    public void OnFourthNext()
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        tutorialNextButtonCount++;
        tutorial.transform.Find("Pic4").gameObject.SetActive(false);
        tutorial.transform.Find("Pic5").gameObject.SetActive(true);
    }
    public void OnFinalNext()
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        tutorialNextButtonCount++;
        tutorial.transform.Find("Pic5").gameObject.SetActive(false);
        tutorial.SetActive(false);
        Time.timeScale = 1f;
        // Briefing sets timeScale back to 0, so the game still waits for Play after the tutorial
        // closes.
        Briefing();
    }
    public void TapAnyRecipe(int number)
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        // Numbers 1 to 12 open the popup under the child with the same name; any other number does
        // nothing.
        switch (number)
        {
            case 1:
                // In the camera tutorial, tapping recipe 1 hides the hand and chef hints and plays
                // the popup button's scale tween.
                if (PlayerPrefs.GetInt("CameraTutorial") == 0)
                {
                    handTutorial.SetActive(false);
                    chefRecipe.SetActive(false);
                    recipePanel.transform.Find("1").Find("RecipePopUp").Find("Button").GetComponent<TweenScale>().PlayForward();
                }
                recipePanel.transform.Find("1").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 2:
                recipePanel.transform.Find("2").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 3:
                recipePanel.transform.Find("3").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 4:
                recipePanel.transform.Find("4").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 5:
                recipePanel.transform.Find("5").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 6:
                recipePanel.transform.Find("6").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 7:
                recipePanel.transform.Find("7").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 8:
                recipePanel.transform.Find("8").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 9:
                recipePanel.transform.Find("9").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 10:
                recipePanel.transform.Find("10").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 11:
                recipePanel.transform.Find("11").Find("RecipePopUp").gameObject.SetActive(true);
                break;
            case 12:
                recipePanel.transform.Find("12").Find("RecipePopUp").gameObject.SetActive(true);
                break;
        }
    }
    public void TapRecipeButton()
    {
        // In the camera tutorial the Cross child is hidden, so the panel cannot be closed that
        // way, and the chef hint is shown a second later.
        if (PlayerPrefs.GetInt("CameraTutorial") == 0)
        {
            tutorial.transform.Find("Pic5").gameObject.SetActive(false);
            recipePanel.transform.Find("Cross").gameObject.SetActive(false);
            handTutorial.SetActive(true);
            StartCoroutine(WaitForChef());
        }
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        BGRecipe.SetActive(true);
        recipePanel.SetActive(true);
        // Resetting before PlayForward replays the slide-in every time the panel opens.
        recipePanel.GetComponent<TweenPosition>().ResetToBeginning();
        recipePanel.GetComponent<TweenPosition>().PlayForward();
        // Game time stops while the panel is open; WaitForChef still fires because it waits in
        // real time.
        Time.timeScale = 0f;
    }
    IEnumerator WaitForChef()
    {
        // WaitForSecondsRealtime ignores timeScale, so this delay finishes even though
        // TapRecipeButton has just set time to 0.
        yield return new WaitForSecondsRealtime(1f);
        chefRecipe.SetActive(true);
    }
    IEnumerator WaitReverseAnimation()
    {
        // TapPopUpCross sets timeScale to 1 before starting this, so the camera Animator plays for
        // this one real second; then Pic6 appears and time stops again.
        yield return new WaitForSecondsRealtime(1f);
        tutorial.transform.Find("Pic6").gameObject.SetActive(true);
        Time.timeScale = 0f;
    }

    public void TapRecipeCross()
    {
        Time.timeScale = 1f;
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        BGRecipe.SetActive(false);
        recipePanel.SetActive(false);

        // Children are named "1" to "12", matching the numbers TapAnyRecipe accepts; every popup
        // is closed so none is left open when the panel is shown again.
        for (int i = 1; i < 13; i++)
        {
            recipePanel.transform.Find(i.ToString()).Find("RecipePopUp").gameObject.SetActive(false);
        }
    }
    public void TapPopUpCross(int ID)
    {
        Time.timeScale = 1f;
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        recipePanel.transform.Find(ID.ToString()).Find("RecipePopUp").gameObject.SetActive(false);
        // Closing every popup means whichever one is open is closed, whatever ID arrives.
        for (int i = 1; i < 13; i++)
        {
            recipePanel.transform.Find(i.ToString()).Find("RecipePopUp").gameObject.SetActive(false);
        }
        // In the camera tutorial, closing the popup also closes the panel and starts the camera
        // animation, after which WaitReverseAnimation shows the next tutorial screen.
        if (PlayerPrefs.GetInt("CameraTutorial") == 0)
        {
            BGRecipe.SetActive(false);
            recipePanel.SetActive(false);
            camera.GetComponent<Animator>().enabled = true;
            StartCoroutine(WaitReverseAnimation());
        }
    }
    public void Briefing()
    {
        BG.SetActive(true);
        briefing.SetActive(true);
        briefing.GetComponent<TweenPosition>().PlayForward();
        briefing.transform.Find("LevelNumber").GetComponent<Text>().text = GameManager.Instance.currentLevel.ToString();
        // The target label shows the level's customer total, copied from the label Start filled.
        briefing.transform.Find("InsideDialogBG").Find("TargetCoinsText").GetComponent<Text>().text = totalCustomersInLevel.text;
        // Time stays frozen until Play is pressed.
        Time.timeScale = 0f;

    }
    public void Play()
    {
        SoundManager.Instance.PlayOneShots(SoundManager.Instance.Buttons[0]);
        BG.SetActive(false);
        Time.timeScale = 1f;
        briefing.SetActive(false);
        // SetRecipeType must run before NextCustomer: the order builder reads recipeType, and
        // while it is still 0 none of its branches fill a recipe box.
        SetRecipeType();
        NextCustomer();
    }
    public void CheckUpgrades()
    {
        // Each upgrade needs an exact saved value (4, 4 and 1). When it matches, the stove object,
        // its button and its Fire child are all turned on.
        if (PlayerPrefs.GetInt("DonutsOnBurner") == 4)
        {
            stoves[2].SetActive(true);
            stoves[2].GetComponent<Button>().enabled = true;
            stoves[2].transform.Find("Fire").gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("DonutsOnTray") == 4)
        {
            stoves[5].SetActive(true);
            stoves[5].GetComponent<Button>().enabled = true;
            stoves[5].transform.Find("Fire").gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("BlenderUpgrade") == 1)
        {
            stoves[7].SetActive(true);
            stoves[7].GetComponent<Button>().enabled = true;
            stoves[7].transform.Find("Fire").gameObject.SetActive(true);
        }
    }
    public void SetRecipeRange()
    {
        // The else-if chain grants at most one bonus per call, keyed on the exact unlocked-level
        // count, and each OneTime flag makes that bonus happen once. For example, with
        // UNLOCKED_LEVELS 3 and OneTime1 0, AvailableRecipes rises by 2 and OneTime1 becomes 1, so
        // later starts at 3 add nothing.
        if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 2 && PlayerPrefs.GetInt("OneTime") == 0)
        {
            PlayerPrefs.SetInt("OneTime", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 1);
        }
        else if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 3 && PlayerPrefs.GetInt("OneTime1") == 0)
        {
            PlayerPrefs.SetInt("OneTime1", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 2);
        }
        else if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 5 && PlayerPrefs.GetInt("OneTime2") == 0)
        {
            PlayerPrefs.SetInt("OneTime2", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 1);
        }
        else if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 6 && PlayerPrefs.GetInt("OneTime3") == 0)
        {
            PlayerPrefs.SetInt("OneTime3", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 1);
        }
        else if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 7 && PlayerPrefs.GetInt("OneTime4") == 0)
        {
            PlayerPrefs.SetInt("OneTime4", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 1);
        }
        else if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 8 && PlayerPrefs.GetInt("OneTime5") == 0)
        {
            PlayerPrefs.SetInt("OneTime5", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 1);
        }
        else if (PlayerPrefs.GetInt("UNLOCKED_LEVELS") == 9 && PlayerPrefs.GetInt("OneTime6") == 0)
        {
            PlayerPrefs.SetInt("OneTime6", 1);
            PlayerPrefs.SetInt("AvailableRecipes", PlayerPrefs.GetInt("AvailableRecipes") + 1);
        }
        // Saved whether or not a branch matched.
        PlayerPrefs.Save();
    }
    public void SetRecipeType()
    {
        // Levels 1–2 give one dish per order, 3–6 give two, and 7–12 give three. Outside 1–12,
        // recipeType keeps its previous value.
        if (GameManager.Instance.currentLevel >= 1 && GameManager.Instance.currentLevel < 3)
        {
            recipeType = 1;
        }
        else if (GameManager.Instance.currentLevel >= 3 && GameManager.Instance.currentLevel <= 6)
        {
            recipeType = 2;
        }
        else if (GameManager.Instance.currentLevel >= 7 && GameManager.Instance.currentLevel <= 12)
        {
            recipeType = 3;
        }
    }
    public void NextCustomer()
    {
        if (GameManager.Instance.currentLevel >= 1 && GameManager.Instance.currentLevel <= 12)
        {
            // The labels hold the counters: a visit is counted when a window is filled, not when
            // the customer is served. Each branch below checks its own window flag.
            if (int.Parse(visitedCustomersInLevel.text) < int.Parse(totalCustomersInLevel.text))
            {
                if (GameManager.Instance.middleWindowEngaged == false)
                {
                    GameManager.Instance.middleWindowEngaged = true;
                    visitedCustomersInLevel.text = (int.Parse(visitedCustomersInLevel.text) + 1).ToString();

                    // Random.Range with int arguments excludes the upper bound, so rand is 0 to 4;
                    // it selects which SpriteAnimation component plays on the customer.
                    int rand = Random.Range(0, 5);
                    AssignRecipeCustomerMiddle(rand);
                }

                if (GameManager.Instance.rightWindowEngaged == false)
                {
                    // The right window opens from level 2 and the left from level 5. Invoke delays
                    // are in scaled time, so they wait while timeScale is 0.
                    if (GameManager.Instance.currentLevel >= 2 && GameManager.Instance.currentLevel <= 12)
                    {
                        Invoke("CustomerAppearenceAfterInterval", 6);
                    }
                }
                if (GameManager.Instance.leftWindowEngaged == false)
                {
                    if (GameManager.Instance.currentLevel >= 5 && GameManager.Instance.currentLevel <= 12)
                    {
                        Invoke("CustomerAppearenceAfterInterval2", 8);
                    }
                }
            }
            else
            {
                // The level ends only when no more visits are left, all three windows are empty,
                // and no pass, fail or rate dialog is already showing. For example, with a total
                // of 5 and 5 visited, the call made after the last window empties reaches GameEnd.
                if (GameManager.Instance.middleWindowEngaged == false && GameManager.Instance.rightWindowEngaged == false && GameManager.Instance.leftWindowEngaged == false && !passDialog.activeSelf && !failDialog.activeSelf && !RateUsDialog.activeSelf)
                {
                    Debug.Log("GAME END");
                    GameEnd();
                }
            }
        }
    }
    public void CustomerAppearenceAfterInterval()
    {
        // The cap is checked again because other windows may have used up the remaining visits
        // during the 6-second delay.
        if (int.Parse(visitedCustomersInLevel.text) < int.Parse(totalCustomersInLevel.text))
        {
            // CancelInvoke drops every pending call of this method, so when repeated NextCustomer
            // calls have queued several, only one customer is seated.
            CancelInvoke("CustomerAppearenceAfterInterval");
            GameManager.Instance.rightWindowEngaged = true;
            visitedCustomersInLevel.text = (int.Parse(visitedCustomersInLevel.text) + 1).ToString();

            int rand = Random.Range(0, 5);
            AssignRecipeCustomerRight(rand);
        }
    }
    public void CustomerAppearenceAfterInterval2()
    {
        // Same as the right window, with its own flag and the 8-second schedule.
        if (int.Parse(visitedCustomersInLevel.text) < int.Parse(totalCustomersInLevel.text))
        {
            CancelInvoke("CustomerAppearenceAfterInterval2");
            GameManager.Instance.leftWindowEngaged = true;
            visitedCustomersInLevel.text = (int.Parse(visitedCustomersInLevel.text) + 1).ToString();

            int rand = Random.Range(0, 5);
            AssignRecipeCustomerLeft(rand);
        }
    }
    public void AssignRecipeCustomerMiddle(int rand)
    {

        // Level 1 always orders recipe 1; otherwise num is 1..AvailableRecipes, and num - 1
        // indexes the sprite, name and price arrays. For example, with AvailableRecipes 3, num is
        // 1 to 3, which reads indexes 0 to 2.
        if (recipeType == 1)
        {
            int num = 0;
            if (GameManager.Instance.currentLevel == 1)
            {
                num = 1;
            }
            else
            {
                num = Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
            }
            customers[0].transform.Find("RecipeBox").Find("1").Find("Recipe").GetComponent<Image>().sprite = cookedFoodSprites[num - 1];
            customers[0].transform.Find("RecipeBox").Find("1").gameObject.SetActive(true);
            customers[0].GetComponent<CustomerRecipe>().recipeName = recipeList[num - 1];
            customers[0].GetComponent<CustomerRecipe>().value = recipeValue[num - 1];
            C1R1 = customers[0].GetComponent<CustomerRecipe>().value;

        }
        // Two independent picks, which may be the same dish. value becomes the sum of both prices:
        // with prices 10 and 15, value is 25 and C1R1 ends at 25.
        if (recipeType == 2)
        {
            int num = Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
            customers[0].transform.Find("RecipeBox").Find("2").Find("Recipe1").GetComponent<Image>().sprite = cookedFoodSprites[num - 1];
            customers[0].transform.Find("RecipeBox").Find("2").Find("Recipe1").GetComponent<Image>().SetNativeSize();
            customers[0].transform.Find("RecipeBox").Find("2").gameObject.SetActive(true);
            customers[0].GetComponent<CustomerRecipe>().recipeName1 = recipeList[num - 1];
            customers[0].GetComponent<CustomerRecipe>().value = recipeValue[num - 1];
            C1R1 = customers[0].GetComponent<CustomerRecipe>().value;
            int num2 = Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
            customers[0].transform.Find("RecipeBox").Find("2").Find("Recipe2").GetComponent<Image>().sprite = cookedFoodSprites[num2 - 1];
            customers[0].transform.Find("RecipeBox").Find("2").Find("Recipe2").GetComponent<Image>().SetNativeSize();
            customers[0].transform.Find("RecipeBox").Find("2").gameObject.SetActive(true);
            customers[0].GetComponent<CustomerRecipe>().recipeName2 = recipeList[num2 - 1];
            customers[0].GetComponent<CustomerRecipe>().value += recipeValue[num2 - 1];
            C1R1 = customers[0].GetComponent<CustomerRecipe>().value;
            // Set to 2, the number of dishes placed in this box.
            customers[0].GetComponent<CustomerRecipe>().recipeTwoCounter = 2;
        }
        // Three picks are stored in recipeName3 to recipeName5; value sums all three prices.
        if (recipeType == 3)
        {
            int num = Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
            customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe1").GetComponent<Image>().sprite = cookedFoodSprites[num - 1];
            customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe1").GetComponent<Image>().SetNativeSize();
            customers[0].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
            customers[0].GetComponent<CustomerRecipe>().recipeName3 = recipeList[num - 1];
            customers[0].GetComponent<CustomerRecipe>().value = recipeValue[num - 1];
            C1R1 = customers[0].GetComponent<CustomerRecipe>().value;
            int num2 = Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
            customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe2").GetComponent<Image>().sprite = cookedFoodSprites[num2 - 1];
            customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe2").GetComponent<Image>().SetNativeSize();
            customers[0].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
            customers[0].GetComponent<CustomerRecipe>().recipeName4 = recipeList[num2 - 1];
            customers[0].GetComponent<CustomerRecipe>().value += recipeValue[num2 - 1];
            C1R1 = customers[0].GetComponent<CustomerRecipe>().value;
            int num3 = Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
            customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe3").GetComponent<Image>().sprite = cookedFoodSprites[num3 - 1];
            customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe3").GetComponent<Image>().SetNativeSize();
            customers[0].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
            customers[0].GetComponent<CustomerRecipe>().recipeName5 = recipeList[num3 - 1];
            customers[0].GetComponent<CustomerRecipe>().value += recipeValue[num3 - 1];
            C1R1 = customers[0].GetComponent<CustomerRecipe>().value;
            // Set to 3, the number of dishes placed in this box.
            customers[0].GetComponent<CustomerRecipe>().recipeThreeCounter = 3;

        }

        customers[0].SetActive(true);
        // Resetting the tween makes the customer slide in from its start position each time it is
        // reused. The animation chosen by rand is rewound before it is enabled, so it starts from
        // its first frame.
        customers[0].GetComponent<TweenPosition>().ResetToBeginning();
        customers[0].GetComponent<TweenPosition>().PlayForward();
        customers[0].GetComponents<SpriteAnimation>()[rand].ResetToBeginning();
        customers[0].GetComponents<SpriteAnimation>()[rand].enabled = true;

    }
}
