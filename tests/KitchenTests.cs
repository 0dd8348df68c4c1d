/*
 * Plays the kitchen through the GameTest helpers. Each test launches the game or starts a level
 * with chosen saved preferences, taps scene paths, moves the clock with Host.Wait and reads the
 * result from components, HUD texts and GameManager's two hands. Keys such as UNLOCKED_LEVELS,
 * AvailableRecipes, DonutsOnBurner and the ItemUnlock and upgrade keys decide which stoves, foods
 * and orders appear. GameTest seeds Random with 7, so the orders asserted by name are the ones
 * that seed yields. Within one test the sequence is not reseeded between StartLevel calls.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Customers, food, tables, stoves and serving.</summary>
public class KitchenTests : GameTest
{
    [Fact]
    public void LevelStartReadsTheSelectedLevelSavedPricesAndUpgrades()
    {
        // Level 3 is unlocked and a price and an upgrade are saved. Tapping "3" opens the
        // briefing, which leaves timeScale at 0 until Play is tapped.
        Launch("CameraTutorial=1 UNLOCKED_LEVELS=3 PriceWithStrawberry=15 DonutsOnBurner=4");
        Tap("3");

        Assert.Equal(3, GameManager.Instance.currentLevel);
        Assert.Equal("4", Text("HUD/TotalCustomers"));
        Assert.Equal("3", Text("PauseDialog/LevelNumber"));
        Assert.True(Active("Briefing"));
        Assert.Equal("4", Text("Briefing/InsideDialogBG/TargetCoinsText"));
        Assert.Equal(0f, Time.timeScale);
        // The saved PriceWithStrawberry of 15 lands in the second slot of recipeValue.
        Assert.Equal(15, Game.recipeValue[1]);
        // With DonutsOnBurner at 4, a third cooker is shown and takes taps, while the second
        // karahi stays hidden at this level.
        Assert.True(Active("Stoves/Cooker3"));
        Assert.True(Part<Button>("Stoves/Cooker3").enabled);
        Assert.False(Active("Stoves/Karahi2"));
    }

    [Fact]
    public void CustomersOrderOneTwoOrThreeItemsAndSideWindowsOpenByLevel()
    {
        // Level 1 orders one item. After the single customer leaves, no right-window customer
        // comes within the next 6 seconds.
        StartLevel(1);
        Host.Wait(1f);
        Assert.True(Active("Customers/Middle/RecipeBox/1"));
        Assert.Equal("GlazedDonut", Part<CustomerRecipe>("Customers/Middle").recipeName);
        Host.Wait(6f);
        Assert.False(Active("Customers/Right"));

        // StartLevel calls Launch, which calls Engine.Reset, so each level in this test begins on
        // fresh objects.
        StartLevel(5);
        Host.Wait(1f);
        Assert.True(Active("Customers/Middle/RecipeBox/2"));
        Assert.Equal(2, Part<CustomerRecipe>("Customers/Middle").recipeTwoCounter);
        Assert.Equal(Part<CustomerRecipe>("Customers/Middle").value, Game.C1R1);
        // At 6.5 seconds the right window has a customer but the left does not. At 8.5 seconds the
        // left opens and three visitors are counted.
        Host.Wait(5.5f);
        Assert.True(Active("Customers/Right"));
        Assert.False(Active("Customers/Left"));
        Host.Wait(2f);
        Assert.True(Active("Customers/Left"));
        Assert.Equal("3", Text("HUD/VisitedCustomers"));

        StartLevel(7);
        Host.Wait(1f);
        // From level 7 an order has three items, and its value is the one Gameplay keeps in C1R1.
        Assert.True(Active("Customers/Middle/RecipeBox/3"));
        Assert.Equal(3, Part<CustomerRecipe>("Customers/Middle").recipeThreeCounter);
        Assert.Equal(Part<CustomerRecipe>("Customers/Middle").value, Game.C1R1);
    }

    [Fact]
    public void AnUnservedCustomerRunsOutOfPatienceAndTheNextComes()
    {
        StartLevel(2);
        // Twenty seconds in, the bar must be 0.4 to 0.6 full. By 42 seconds the unserved customer
        // has left and counts as the second visitor. Six seconds later a third arrives with a
        // nearly full bar.
        Host.Wait(20f);
        float fill = Part<Image>("Customers/Middle/ProgressBar/Bar").fillAmount;
        Assert.InRange(fill, 0.4f, 0.6f);
        Host.Wait(22f);
        Assert.False(Active("Customers/Middle"));
        Assert.Equal("2", Text("HUD/VisitedCustomers"));
        Host.Wait(6f);
        Assert.True(Active("Customers/Middle"));
        Assert.Equal("3", Text("HUD/VisitedCustomers"));
        Assert.InRange(Part<Image>("Customers/Middle/ProgressBar/Bar").fillAmount, 0.9f, 1f);
    }

    [Fact]
    public void TheChefTakesFoodInTheRightHandThenTheLeftThenNothing()
    {
        StartLevel(1);
        // The first food goes to the right hand and the second to the left. With both hands full
        // the chef picture switches to Chef2.
        Tap("Foods/GlazedDonut", "Foods/Churo");
        Assert.True(Active("Chefs/Chef2"));
        Assert.Equal("RawGlazedDonut", Part<Image>("Chefs/Chef2/RightHand").sprite.name);
        Assert.Equal("RawChuro", Part<Image>("Chefs/Chef2/LeftHand").sprite.name);
        Assert.Equal("Churo", GameManager.Instance.leftHandFood.recipeName);

        // A third food finds no free hand: the picture moves to Chef3, but both hands keep what
        // they held.
        Tap("Foods/Shake");
        Assert.True(Active("Chefs/Chef3"));
        Assert.Equal("GlazedDonut", GameManager.Instance.rightHandFood.recipeName);
        Assert.Equal("Churo", GameManager.Instance.leftHandFood.recipeName);
        Assert.False(Game.isChefRightHandFree || Game.isChefLeftHandFree);
    }

    [Fact]
    public void ALockedOrDisabledButtonTakesNoTap()
    {
        Launch("CameraTutorial=1");
        // Level 2 is locked without UNLOCKED_LEVELS, so the tap returns false and no Gameplay
        // object exists for Host.Find.
        Assert.False(Host.Tap("2"));
        Assert.Throws<System.ArgumentException>(() => Host.Find("Gameplay"));
        Tap("1", "Briefing/Play");
        // A food that is not unlocked, a cooker beyond the upgrade and a third slicing table all
        // refuse the tap, so the hand is left as it was.
        Assert.False(Host.Tap("Foods/ChocolateDonut"));
        Assert.True(Game.isChefRightHandFree);
        Assert.False(Host.Tap("Stoves/Cooker4"));
        Tap("Foods/StrawberryDonut");
        Assert.False(Host.Tap("Tables/SlicingTable3"));
        Assert.False(Game.isChefRightHandFree);
    }

    [Fact]
    public void TheCuttingBoardChopsRawFoodAndGivesItBackMinced()
    {
        StartLevel(1);
        // Laying the food on the board frees the hand and shows the board's image at alpha 1.
        Tap("Foods/StrawberryDonut", "Tables/SlicingTable1");
        var board = Part<CuttingBoard>("Tables/SlicingTable1");
        Assert.False(board.isCutterFree);
        Assert.True(Game.isChefRightHandFree);
        Assert.Equal(1f, Part<Image>("Tables/SlicingTable1").color.a);
        // 0.2 seconds in, the board is still busy and refuses the tap. At 4.4 seconds in all it is
        // done; Cook waits 4.5 seconds for the same step.
        Host.Wait(0.2f);
        Assert.False(Host.Tap("Tables/SlicingTable1"));
        Host.Wait(4.2f);
        Tap("Tables/SlicingTable1");

        var hand = GameManager.Instance.rightHandFood;
        Assert.True(board.isCutterFree);
        Assert.Equal(("minced", "direct", "cooker", "StrawberryDonut"), (hand.Type, hand.Terminal, hand.Stove, hand.recipeName));
        Assert.Equal("Chopping0_4", hand.sprite.name);
        Assert.Equal(0f, Part<Image>("Tables/SlicingTable1").color.a);

        // Minced food keeps its own tawa animation, not that of what the hand held in between.
        StartLevel(9, "CameraTutorial=1 ItemUnlockFoodsChocolateDonut=1 ItemUnlockFoodsMuffin=1 BlenderUpgrade=1");
        // The chocolate donut is picked up and put on the first tawa while the muffin is being
        // chopped, so the hand holds other food before the minced muffin goes to the second tawa.
        Tap("Foods/Muffin", "Tables/SlicingTable1", "Foods/ChocolateDonut", "Stoves/Tawa1");
        Host.Wait(4.5f);
        Tap("Tables/SlicingTable1", "Stoves/Tawa2");
        var animations = Host.Find("Stoves/Tawa2/Fire/Animation").GetComponents<SpriteAnimation>();
        // Of the two SpriteAnimations under the second tawa's fire, only the first is enabled.
        Assert.Equal((true, false), (animations[0].enabled, animations[1].enabled));
    }

    [Fact]
    public void TheMixingTableMixesRawFoodAndGivesItBackMinced()
    {
        StartLevel(1);
        Tap("Foods/Shake", "Tables/MixingTable1");
        var table = Part<MixingBoard>("Tables/MixingTable1");
        Assert.False(table.isMixingTableFree);
        Host.Wait(0.2f);
        // The mixer, like the board, refuses taps until its 4.4 seconds have passed.
        Assert.False(Host.Tap("Tables/MixingTable1"));
        Host.Wait(4.2f);
        Tap("Tables/MixingTable1");

        var hand = GameManager.Instance.rightHandFood;
        Assert.True(table.isMixingTableFree);
        Assert.Equal(("minced", "tawa", "Shake"), (hand.Type, hand.Stove, hand.recipeName));
        Assert.Equal("Mixing0_4", hand.sprite.name);
    }

    [Fact]
    public void RawFoodGoesOnlyToItsOwnTable()
    {
        StartLevel(1);
        // A GlazedDonut offered to the slicing table, the mixing table and a karahi is refused by
        // all three, so each stays free and the hand keeps the donut.
        Tap("Foods/GlazedDonut", "Tables/SlicingTable1", "Tables/MixingTable1", "Stoves/Karahi1");
        Assert.True(Part<CuttingBoard>("Tables/SlicingTable1").isCutterFree);
        Assert.True(Part<MixingBoard>("Tables/MixingTable1").isMixingTableFree);
        Assert.True(Part<Stove>("Stoves/Karahi1").isStoveFree);
        Assert.False(Game.isChefRightHandFree);
    }

    [Fact]
    public void StovesCookThenBurnAndTheBinFreesThem()
    {
        StartLevel(1);
        // The cap shows while the cooker works. Six seconds leave the food cooked, and taking it
        // frees the stove and hides the cap.
        Tap("Foods/GlazedDonut", "Stoves/Cooker1");
        Assert.True(Active("Stoves/Cooker1/Cap"));
        Host.Wait(6f);
        Assert.Equal("cooked", Part<Stove>("Stoves/Cooker1").Status);
        Tap("Stoves/Cooker1");
        Assert.Equal(("cooked", "GlazedDonutCooked"), (GameManager.Instance.rightHandFood.Type, GameManager.Instance.rightHandFood.sprite.name));
        Assert.True(Part<Stove>("Stoves/Cooker1").isStoveFree);
        Assert.False(Active("Stoves/Cooker1/Cap"));

        // The right hand still holds the cooked donut, so the Churo comes from the left hand.
        Tap("Foods/Churo", "Stoves/Karahi1");
        Assert.True(Active("Stoves/Karahi1/Fire/Animation"));
        // Thirteen seconds on the karahi burns the Churo. Tapping the burned stove empties it,
        // clears Status, stops the fire and plays the ItemTrashed clip.
        Host.Wait(13f);
        var karahi = Part<Stove>("Stoves/Karahi1");
        Assert.Equal("burned", karahi.Status);
        Tap("Stoves/Karahi1");
        Assert.True(karahi.isStoveFree);
        Assert.Equal("", karahi.Status);
        Assert.False(Active("Stoves/Karahi1/Fire/Animation"));
        Assert.Contains("ItemTrashed", Part<AudioSource>("SoundManager").played);
        Assert.True(Game.isChefLeftHandFree);

        // The right hand still holds the cooked donut, so the shake ends in the left hand.
        Cook("Shake");
        Assert.Equal(("Shake", "cooked"), (GameManager.Instance.leftHandFood.recipeName, GameManager.Instance.leftHandFood.Type));
    }

    [Fact]
    public void ServingTicksATwoItemOrderAndPaysItsSceneValueWhenComplete()
    {
        // Two recipes are available, and the second is ordered.
        StartLevel(3, "CameraTutorial=1 OneTime1=1 AvailableRecipes=2");
        Host.Wait(1f);
        var order = Part<CustomerRecipe>("Customers/Middle");
        int value = order.value;
        // Both items are StrawberryDonuts, so the 24 is twice that recipe's scene value of 12, as
        // the next line checks against recipeValue.
        Assert.Equal(("StrawberryDonut", "StrawberryDonut", 24), (order.recipeName1, order.recipeName2, value));
        Assert.Equal(Game.recipeValue[System.Array.IndexOf(Game.recipeList, order.recipeName1)] + Game.recipeValue[System.Array.IndexOf(Game.recipeList, order.recipeName2)], value);

        Cook(order.recipeName1);
        Tap("Customers/Middle");
        // The first matching dish only ticks its slot. Coins stay at 0 until the whole order is
        // served.
        Assert.True(Active("Customers/Middle/RecipeBox/2/Tick1"));
        Assert.False(Active("Customers/Middle/RecipeBox/2/Recipe1"));
        Assert.Equal("0", Text("HUD/Coins"));

        Cook(order.recipeName2);
        Tap("Customers/Middle");
        Assert.Equal(value.ToString(), Text("HUD/Coins"));
        Assert.False(Active("Customers/Middle"));
        Assert.Equal(1, Game.successfulCustomersServed);

        // A served item is not taken again.
        Assert.Equal(("GlazedDonut", "StrawberryDonut"), (Part<CustomerRecipe>("Customers/Right").recipeName1, Part<CustomerRecipe>("Customers/Right").recipeName2));
        CookTwoGlazedDonuts();
        // This customer wants one GlazedDonut and one StrawberryDonut. The first tap ticks the
        // donut. The second is refused because that item is already served, so the left hand stays
        // full and coins do not change.
        Tap("Customers/Right", "Customers/Right");
        Assert.True(Active("Customers/Right/RecipeBox/2/Tick1"));
        Assert.True(Active("Customers/Right"));
        Assert.Equal(value.ToString(), Text("HUD/Coins"));
        Assert.False(Game.isChefLeftHandFree);
    }

    [Fact]
    public void ARightWindowCustomerWithAThreeItemOrderCanBeServed()
    {
        StartLevel(7, "CameraTutorial=1 AvailableRecipes=1");
        Host.Wait(6f);
        var order = Part<CustomerRecipe>("Customers/Right");
        int value = order.value;
        // The right customer's three items are kept in recipeName3 to recipeName5, and
        // recipeThreeCounter starts at 3.
        Assert.Equal(("StrawberryDonut", "GlazedDonut", "StrawberryDonut", 3), (order.recipeName3, order.recipeName4, order.recipeName5, order.recipeThreeCounter));
        CookTwoGlazedDonuts();
        // Only one of the two cooked GlazedDonuts matches, so the counter falls from 3 to 2 and
        // the left hand keeps the second donut.
        Tap("Customers/Right", "Customers/Right");
        Assert.True(Active("Customers/Right/RecipeBox/3/Tick2"));
        Assert.Equal(2, order.recipeThreeCounter);
        Assert.False(Game.isChefLeftHandFree);
        // Each StrawberryDonut is cooked and served in turn, and the last one pays the whole order
        // value.
        Cook("StrawberryDonut");
        Tap("Customers/Right");
        Cook("StrawberryDonut");
        Tap("Customers/Right");
        Assert.False(Active("Customers/Right"));
        Assert.Equal(value.ToString(), Text("HUD/Coins"));
        Assert.Equal(1, Game.successfulCustomersServed);
    }

    [Fact]
    public void AWrongOrUncookedFoodDoesNotSatisfyTheCustomer()
    {
        StartLevel(1);
        Host.Wait(1f);
        // A raw GlazedDonut and a cooked Churo are both refused by a customer who wants a cooked
        // GlazedDonut, so both hands stay full and no one counts as served.
        Tap("Foods/GlazedDonut", "Customers/Middle");
        Cook("Churo");
        Tap("Customers/Middle");
        Assert.True(Active("Customers/Middle"));
        Assert.False(Game.isChefRightHandFree || Game.isChefLeftHandFree);
        Assert.Equal(0, Game.successfulCustomersServed);
    }
}
