/*
 * Plays whole game scenarios through the GameTest harness. Each test seeds saved values with
 * StartLevel or Launch, taps UI objects by path and moves time forward with Host.Wait. It then
 * checks which objects are active, label texts, PlayerPrefs keys, Time.timeScale and the lines
 * written to Output. The seed string is a list of key=value pairs that later PlayerPrefs reads
 * return, so a test can start with a given coin total, unlocked level count or star count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Level end, dialogs, the back key, the market, the recipe book and the tutorials.</summary>
public class ScreenTests : GameTest
{
    [Fact]
    public void ServingEveryCustomerPassesTheLevelAndUnlocksTheNext()
    {
        // Seeded with 5 coins, one served customer pays 10, so the pass dialog shows 1 of 1 served
        // and 10 coins, and the saved total becomes 5 + 10 = 15.
        StartLevel(1, "CameraTutorial=1 TotalCoins=5");
        ServeLevelOne();
        Host.Wait(3f);

        Assert.True(Active("PassDialog"));
        Assert.Equal(("1", "1", "10"), (Text("PassDialog/Customers/served"), Text("PassDialog/Customers/total"), Text("PassDialog/Coins/coins")));
        Assert.True(Active("PassDialog/Star3"));
        Assert.Equal(15, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(3, PlayerPrefs.GetInt("1STARS"));
        // A fresh save reaches level 2, and level 1 records three stars.
        Assert.Equal(2, PlayerPrefs.GetInt("UNLOCKED_LEVELS"));

        // Next returns to level select, where button 2 is now enabled and level 1 shows its third
        // star.
        Tap("PassDialog/Next");
        Assert.True(Part<Button>("2").interactable);
        Assert.True(Active("1/Star3"));

        // The last two customers served together pass the level once.
        StartLevel(2, "CameraTutorial=1 RateUs=1");
        // RateUs=1 keeps the rating prompt, which this second pass would otherwise bring up, from
        // covering the pass dialog.
        Host.Wait(1f);
        Cook("GlazedDonut");
        Tap("Customers/Middle");
        CookTwoGlazedDonuts();
        // Both remaining customers are tapped in one call. The dialog shows 3 served and 30 coins,
        // or 10 each, and the saved total grows from 15 to 45.
        Tap("Customers/Middle", "Customers/Right");
        Host.Wait(6f);
        Assert.Equal(("3", "30"), (Text("PassDialog/Customers/served"), Text("PassDialog/Coins/coins")));
        Assert.Equal(45, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void AReplayLowersNeitherStarsNorUnlockedLevels()
    {
        // The save already holds level 5 unlocked and three stars, and passing level 1 again keeps
        // both values.
        StartLevel(1, "CameraTutorial=1 UNLOCKED_LEVELS=5 1STARS=3");
        ServeLevelOne();
        Assert.True(Active("PassDialog"));
        Assert.Equal(5, PlayerPrefs.GetInt("UNLOCKED_LEVELS"));
        Assert.Equal(3, PlayerPrefs.GetInt("1STARS"));
    }

    [Fact]
    public void MissedCustomersFailTheLevelWithServedAndTotal()
    {
        StartLevel(1);
        // No food is served for 160 seconds, so the only customer is missed.
        Host.Wait(160f);
        Assert.True(Active("FailDialog"));
        Assert.False(Active("PassDialog"));
        Assert.Equal(("0", "1"), (Text("FailDialog/Customers/served"), Text("FailDialog/Customers/total")));
        // A failed level leaves the unlocked count at 1.
        Assert.Equal(1, PlayerPrefs.GetInt("UNLOCKED_LEVELS"));
    }

    [Fact]
    public void EverySecondPassAsksForARatingAndYesOpensTheStoreOnce()
    {
        StartLevel(1);
        ServeLevelOne();
        // The first pass brings no prompt. The second brings the rating dialog in place of the
        // pass dialog.
        Assert.False(Active("RateUsDialog"));
        Tap("PassDialog/Next", "1", "Briefing/Play");
        ServeLevelOne();
        Assert.True(Active("RateUsDialog"));
        Assert.False(Active("PassDialog"));

        // Yes writes an OpenURL line, saves RateUs as 1 and then shows the pass dialog.
        Tap("RateUsDialog/Yes");
        Assert.Contains("[OpenURL] https://play.google.com/store/apps/details?id=com.example.app", Output);
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
        Assert.True(Active("PassDialog"));

        // After the prompt was answered with Yes, the fourth pass shows the pass dialog and no
        // prompt.
        Tap("PassDialog/Next", "1", "Briefing/Play");
        ServeLevelOne();
        Tap("PassDialog/Next", "1", "Briefing/Play");
        ServeLevelOne();
        Assert.False(Active("RateUsDialog"));
        Assert.True(Active("PassDialog"));
    }

    [Fact]
    public void RatingNoGoesOnToThePassDialog()
    {
        StartLevel(1);
        ServeLevelOne();
        Tap("PassDialog/Next", "1", "Briefing/Play");
        ServeLevelOne();
        // No shows the pass dialog, leaves RateUs at 0 and opens no URL.
        Tap("RateUsDialog/No");
        Assert.True(Active("PassDialog"));
        Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
        Assert.DoesNotContain("[OpenURL]", Output);
    }

    [Fact]
    public void PauseResumeHomeAndRetry()
    {
        StartLevel(1);
        Tap("HUD/PauseButton");
        Assert.True(Active("PauseDialog"));
        // Pausing stops game time, and Resume sets the time scale back to 1.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(("1", "1"), (Text("PauseDialog/Served"), Text("PauseDialog/Total")));
        Tap("PauseDialog/Resume");
        Assert.False(Active("PauseDialog"));
        Assert.Equal(1f, Time.timeScale);
        Tap("HUD/PauseButton", "PauseDialog/Retry");
        // Retry writes exactly one interstitial line to Output.
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[ConsoliAds] interstitial"));
        Assert.True(Part<Button>("1").interactable);

        Tap("1", "Briefing/Play");
        Host.Wait(1f);
        Assert.True(Active("Customers/Middle"));
        Tap("HUD/PauseButton", "PauseDialog/Home");
        Assert.Equal(1f, Time.timeScale);
        // Home resets the time scale and leaves only these four root objects. It also clears
        // middleWindowEngaged, although a customer stood at the middle window.
        Assert.Equal(new[] { "SoundManager", "GameManager", "MenuManager", "1" }, Engine.Roots.Select(r => r.name));
        Assert.False(GameManager.Instance.middleWindowEngaged);
    }

    [Fact]
    public void TheBackKeyClosesTheMarketPausesOrDoesNothingOverADialog()
    {
        StartLevel(1, "CameraTutorial=1 TotalCoins=100");
        // During play, Back opens the pause dialog.
        Host.Back();
        Assert.True(Active("PauseDialog"));
        Tap("PauseDialog/Resume", "HUD/MarketButton");
        // With the market open, Back closes it and does not pause.
        Host.Back();
        Host.Wait(1f);
        Assert.False(Active("Market"));
        Assert.False(Active("PauseDialog"));

        Tap("HUD/MarketButton", "Market/Strawberry");
        // With the upgrade dialog over the market, Back does nothing. After the dialog closes, one
        // Back closes the market and a second Back pauses.
        Host.Back();
        Host.Wait(1f);
        Assert.True(Active("Market"));
        Tap("UpgradeDialog/Close");
        Host.Back();
        Host.Wait(1f);
        Host.Back();
        Assert.True(Active("PauseDialog"));

        // On level select, Back with the briefing open keeps the briefing and opens no pause
        // dialog.
        Launch("CameraTutorial=1 UNLOCKED_LEVELS=2");
        Tap("2");
        Host.Back();
        Assert.True(Active("Briefing"));
        Assert.False(Active("PauseDialog"));
    }

    [Fact]
    public void TheMarketDimsWhatCannotBePaidAndBuysUpgrades()
    {
        StartLevel(1, "CameraTutorial=1 TotalCoins=240");
        Tap("HUD/MarketButton");
        Assert.Equal("240", Text("Market/TotalCoinsBG/TotalCoins"));
        // With 240 coins the blender upgrade costs too much, so its button is disabled and its
        // price turns gray. The strawberry upgrade can be paid.
        Assert.False(Part<Button>("Market/Blender").interactable);
        Assert.Equal(Color.gray, Part<Text>("Market/Blender/PriceTag/Price").color);
        Assert.True(Part<Button>("Market/Strawberry").interactable);

        Tap("Market/Strawberry");
        // The strawberry upgrade raises a price from 12 to 15 for 40 coins.
        Assert.Equal(("Strawberry", "12", "15", "40"), (Text("UpgradeDialog/Panel/Tag"), Text("UpgradeDialog/Panel/BeforeValue"), Text("UpgradeDialog/Panel/AfterValue"), Text("UpgradeDialog/Panel/Price")));
        Tap("UpgradeDialog/Panel/Buy");
        // 240 - 40 = 200 coins remain, and the new strawberry price of 15 is saved.
        Assert.Equal(200, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(15, PlayerPrefs.GetInt("PriceWithStrawberry"));
        Assert.False(Active("UpgradeDialog"));
        Assert.True(Active("Market/Strawberry/Celeberation"));
        Assert.False(Active("Market/Strawberry/PriceTag"));
        Assert.Equal("200", Text("Market/TotalCoinsBG/TotalCoins"));
        Assert.Contains("[Analytics] -40 Coins DonutMode Strawberry", Output);

        // A second tap on a bought upgrade shows the FullUpgraded panel.
        Tap("Market/Strawberry");
        Assert.True(Active("UpgradeDialog/FullUpgraded"));
        Assert.False(Active("UpgradeDialog/Panel"));
        Tap("UpgradeDialog/Close", "Market/Donuts");
        Assert.True(Active("UpgradeDialog/Panel/BeforeValue/Burner"));
        Tap("UpgradeDialog/Panel/Buy");
        // The donut upgrade saves 4 donuts per burner, but Cooker3 stays hidden in the running
        // level.
        Assert.Equal(4, PlayerPrefs.GetInt("DonutsOnBurner"));
        Assert.False(Active("Stoves/Cooker3"));

        // After a retry Cooker3 is shown, and recipe value 1 uses the upgraded strawberry price of
        // 15.
        Tap("Market/Close", "HUD/PauseButton", "PauseDialog/Retry", "1");
        Assert.True(Active("Stoves/Cooker3"));
        Assert.Equal(15, Game.recipeValue[1]);
    }

    [Fact]
    public void AnUnaffordableUpgradeChangesNothingUntilItIsPaid()
    {
        StartLevel(1, "CameraTutorial=1 TotalCoins=100");
        Tap("HUD/MarketButton", "Market/Chocolate");
        // The coins drop to 50 after the dialog opened, so Buy checks the balance at the moment of
        // the tap.
        PlayerPrefs.SetInt("TotalCoins", 50);
        Tap("UpgradeDialog/Panel/Buy");
        // The failed purchase changes no key, keeps the panel open and dims the chocolate button.
        Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("ChocolateUpgrade"));
        Assert.Equal(0, PlayerPrefs.GetInt("UpgradeCount"));
        Assert.True(Active("UpgradeDialog/Panel"));
        Assert.False(Part<Button>("Market/Chocolate").interactable);

        // Paid on a new save, chocolate adds its 4 to the scene's donut price of 30.
        PlayerPrefs.SetInt("TotalCoins", 100);
        Tap("UpgradeDialog/Panel/Buy");
        // 100 - 60 leaves 40, and the chocolate price becomes 30 + 4 = 34.
        Assert.Equal((40, 34), (PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("PriceWithChocolate")));
    }

    [Fact]
    public void ARewardedVideoAddsTwentyCoinsAndShowsTheRewardDialog()
    {
        StartLevel(1, "CameraTutorial=1 TotalCoins=35");
        Tap("HUD/MarketButton", "Market/RewardedVideo");
        // The rewarded video adds 20 coins, so 35 becomes 55.
        Assert.Equal(55, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("55", Text("Market/TotalCoinsBG/TotalCoins"));
        Assert.True(Active("Market/RewardDialog"));
        Assert.True(Active("UpgradeBlackBG"));
        Tap("Market/RewardDialog/Close");
        Assert.False(Active("Market/RewardDialog"));
        Assert.False(Active("UpgradeBlackBG"));
    }

    [Fact]
    public void TheRecipeBookPausesShowsAnEntryAndCloses()
    {
        StartLevel(1);
        Tap("HUD/RecipeBookButton");
        Assert.True(Active("RecipePanel"));
        // The recipe book stops game time until its Cross button closes it.
        Assert.Equal(0f, Time.timeScale);
        Tap("RecipePanel/3");
        Assert.True(Active("RecipePanel/3/RecipePopUp"));
        Tap("RecipePanel/3/RecipePopUp/Button");
        Assert.False(Active("RecipePanel/3/RecipePopUp"));
        Tap("RecipePanel/Cross");
        Assert.False(Active("RecipePanel"));
        Assert.False(Active("BGRecipe"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheFirstRunTutorialLeadsToTheFirstServedCustomer()
    {
        // Launch with no seed values plays the first-run tutorial.
        Launch();
        Tap("1", "Briefing/Play");
        // During the tutorial the pause button is hidden and recipe entry 2 cannot be used.
        Assert.False(Active("HUD/PauseButton"));
        Assert.False(Part<Button>("RecipePanel/2").interactable);
        Host.Wait(1f);
        // Pic1 appears after 1 second and Pic5 after 3 more.
        Assert.True(Active("Tutorial/Pic1"));
        Host.Wait(3f);
        Assert.True(Active("Tutorial/Pic5"));

        // The recipe book button hides Pic5, and ChefRecipe follows 1.2 seconds later.
        Tap("HUD/RecipeBookButton");
        Assert.False(Active("Tutorial/Pic5"));
        Host.Wait(1.2f);
        Assert.True(Active("ChefRecipe"));
        Tap("RecipePanel/1", "RecipePanel/1/RecipePopUp/Button");
        Assert.False(Active("RecipePanel"));
        Host.Wait(1.2f);
        Assert.True(Active("Tutorial/Pic6"));
        // While Pic6 is shown, a tap on the glazed donut is refused.
        Assert.False(Host.Tap("Foods/GlazedDonut"));

        Tap("Tutorial/Pic6", "Stoves/Cooker1");
        Assert.Equal("Wait For the Food To Cook", Text("Tutorial/Pic2/Chef/Text"));
        Host.Wait(6f);
        Tap("Stoves/Cooker1");
        Assert.True(Active("Tutorial/Pic7"));
        Tap("Customers/Middle");
        Assert.False(Active("Tutorial"));
        // Serving the customer ends the tutorial, saves CameraTutorial as 1, restores game time
        // and pays 10 coins.
        Assert.Equal(1, PlayerPrefs.GetInt("CameraTutorial"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("10", Text("HUD/Coins"));
        Host.Wait(6f);
        Assert.True(Active("PassDialog"));
        Tap("PassDialog/Next");
        Assert.True(Part<Button>("2").interactable);
    }

    [Fact]
    public void ThePictureTutorialStepsToTheBriefing()
    {
        StartLevel(1);
        // The help button stops time and steps through Pic1 to Pic5 with their Next buttons. It
        // ends on the briefing after 5 Next taps.
        Tap("HUD/HelpButton");
        Assert.Equal(0f, Time.timeScale);
        for (int i = 1; i <= 5; i++)
        {
            Assert.True(Active("Tutorial/Pic" + i));
            Tap("Tutorial/Pic" + i + "/Next");
            Assert.False(Active("Tutorial/Pic" + i));
        }
        Assert.False(Active("Tutorial"));
        Assert.True(Active("Briefing"));
        Assert.Equal(5, Game.tutorialNextButtonCount);
    }
}
