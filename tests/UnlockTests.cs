/*
 * Checks what the level-select, game and burger scenes enable from saved progress. This covers
 * level buttons and stars, the marker on the newest level, stoves, tables and foods tied to a
 * level, the AvailableRecipes count, burger ingredients and the size of a burger order. Burger
 * tests set GameManager.Instance.currentLevel directly before loading or animating, and the
 * ItemUnlock keys read 0 while an item is locked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Level-select buttons, item and ingredient unlocks, recipe range and burger orders.</summary>
public class UnlockTests : GameTest
{
    [Fact]
    public void LevelButtonsShowStarsOpenUnlockedLevelsAndMarkTheNewestOnce()
    {
        // 2STARS=2 shows exactly two stars. 3Unlock_Level=0 marks level 3 as newest: its particle
        // and scale tween run, and the key is set to 1, so the tween is off after a reload.
        Launch("UNLOCKED_LEVELS=3 2STARS=2 3STARS=0 3Unlock_Level=0");
        Assert.True(Active("2/Star2"));
        Assert.False(Active("2/Star3"));
        Assert.False(Active("3/Star1"));
        Assert.True(Part<Button>("3").interactable);
        Assert.False(Part<Button>("4").interactable);
        Assert.True(Active("3/Particle"));
        Assert.False(Active("2/Particle"));
        Assert.True(Part<TweenScale>("3").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("3Unlock_Level"));

        Host.Load("SelectionScene");
        Assert.False(Part<TweenScale>("3").enabled);
    }

    [Fact]
    public void AStoveOrTableIsRecordedLockedAtFirstSightAndOpensOnceItsLevelIsReached()
    {
        // With nine levels unlocked, the first entry to level 1 records Cooker4 and SlicingTable2
        // as 0 and keeps them disabled.
        Launch("CameraTutorial=1 UNLOCKED_LEVELS=9");
        Tap("1");
        Assert.Equal(0, PlayerPrefs.GetInt("ItemUnlockStovesCooker4"));
        Assert.Equal(0, PlayerPrefs.GetInt("ItemUnlockSlicingTable2"));
        Assert.False(Part<Button>("Stoves/Cooker4").enabled);
        Assert.False(Part<Image>("Tables/SlicingTable2").enabled);

        Host.Load("SelectionScene");
        // The second entry plays their celebration, enables them and records the muffin as 1. The
        // third entry shows no celebration.
        Tap("1");
        Assert.True(Active("Stoves/Cooker4/Celeberation"));
        Assert.True(Active("Stoves/Cooker4/Fire"));
        Assert.True(Part<Button>("Stoves/Cooker4").enabled);
        Assert.True(Active("Tables/SlicingTable2/Celeberation"));
        Assert.True(Part<Image>("Tables/SlicingTable2").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("ItemUnlockFoodsMuffin"));

        Host.Load("SelectionScene");
        Tap("1");
        Assert.False(Active("Stoves/Cooker4/Celeberation"));
        Assert.True(Part<Button>("Foods/Muffin").enabled);
        Assert.True(Part<Image>("Tables/SlicingTable3").enabled);
    }

    [Fact]
    public void AnItemStaysLockedBelowItsLevel()
    {
        // On level 7 the muffin and SlicingTable3 stay disabled, and the muffin key stays 0.
        Launch("CameraTutorial=1 UNLOCKED_LEVELS=7 ItemUnlockFoodsMuffin=0 ItemUnlockSlicingTable3=0");
        Tap("7");
        Assert.False(Part<Button>("Foods/Muffin").enabled);
        Assert.False(Part<Image>("Tables/SlicingTable3").enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("ItemUnlockFoodsMuffin"));
    }

    [Fact]
    public void TheRecipeRangeGrowsOncePerUnlockedLevel()
    {
        // Entering level 3 sets AvailableRecipes to 2. Entering level 2 afterwards leaves it at 2
        // and sets OneTime1.
        Launch("CameraTutorial=1 UNLOCKED_LEVELS=3");
        Tap("3");
        Assert.Equal(2, PlayerPrefs.GetInt("AvailableRecipes"));
        Host.Load("SelectionScene");
        Tap("2");
        Assert.Equal(2, PlayerPrefs.GetInt("AvailableRecipes"));
        Assert.Equal(1, PlayerPrefs.GetInt("OneTime1"));
    }

    [Fact]
    public void AnIngredientShowsFromItsLevelAndTakesTheUpgradedSprite()
    {
        // On level 3 ketchup is hidden and recorded as 0, cheese is shown and usable, and lettuce
        // is hidden.
        Launch("ItemUnlockCheese=0 ItemUnlockLettuce=0 KetchupMarketUpgrade=1");
        GameManager.Instance.currentLevel = 3;
        Host.Load("BurgerScene");
        Assert.Equal(0, PlayerPrefs.GetInt("ItemUnlockKetchup"));
        Assert.False(Part<Image>("Ketchup").enabled);
        Assert.True(Part<Image>("Cheese").enabled);
        Assert.True(Part<Button>("Cheese").enabled);
        Assert.False(Part<Image>("Lettuce").enabled);

        // On level 4 ketchup appears, and KetchupMarketUpgrade=1 gives it the upgraded sprite.
        GameManager.Instance.currentLevel = 4;
        Host.Load("BurgerScene");
        Assert.True(Part<Image>("Cheese").enabled);
        Assert.True(Part<Image>("Ketchup").enabled);
        Assert.Equal("KetchupUpgraded", Part<Image>("Ketchup").sprite.name);
        Assert.Equal("Cheese", Part<Image>("Cheese").sprite.name);
    }

    [Fact]
    public void TheWalkInAnimationsEndBuildsAnOrderSizedByLevel()
    {
        Launch();
        GameManager.Instance.currentLevel = 4;
        Host.Load("BurgerScene");
        // The end of the walk animation builds the order. Level 4 gives two items, and recipeValue
        // is the sum of their values.
        Host.Anim("CustomerWalk");
        var order = Part<CustomerProperties>("Customer");
        Assert.Equal(2, GameManager.Instance.recipeType);
        Assert.True(order.typeTwo_FirstItemSelected.activeSelf);
        Assert.Equal(order.typeTwo_FirstItemSelected.GetComponent<ItemName>().value + order.typeTwo_SecondItemSelected.GetComponent<ItemName>().value, order.recipeValue);
        Assert.Contains("Robin", Output);

        // Level 8 gives three items, and level 1 gives one.
        GameManager.Instance.currentLevel = 8;
        Host.Anim("CustomerWalk");
        Assert.Equal(3, GameManager.Instance.recipeType);
        Assert.Equal(order.typeThree_FirstItemSelected.GetComponent<ItemName>().value + order.typeThree_SecondItemSelected.GetComponent<ItemName>().value + order.typeThree_ThirdItemSelected.GetComponent<ItemName>().value, order.recipeValue);

        GameManager.Instance.currentLevel = 1;
        Host.Anim("CustomerWalk");
        Assert.Equal(1, GameManager.Instance.recipeType);
        Assert.Equal(order.typeOne_FirstItemSelected.GetComponent<ItemName>().value, order.recipeValue);

        // On level 11 the type is 1 and recipeValue keeps the value it had on level 1.
        int value = order.recipeValue;
        GameManager.Instance.currentLevel = 11;
        Host.Anim("CustomerWalk");
        Assert.Equal((1, value), (GameManager.Instance.recipeType, order.recipeValue));
    }
}
