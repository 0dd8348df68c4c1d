/*
 * The host's stand-in for Unity's scene files: builds each scene's objects and components, sets
 * the fields the inspector would, and wires buttons and tween events to the handlers the scene
 * calls. Art and sound are blank named placeholders. No game rule lives here.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Host.Load refuses any name outside this list, and Build handles exactly these four, so a new
    /// scene needs both an entry here and a case there.
    /// </summary>
    public static readonly string[] Names = { "SelectionScene", "MainMenuScene", "Gameplay", "BurgerScene" };

    /// <summary>
    /// The order is shared: index i names the recipe whose price and sprites sit at index i of the
    /// Gameplay arrays built below, and food i in BuildFoods takes Recipes[i]; for example, index 2
    /// is Churo, priced 14.
    /// </summary>
    public static readonly string[] Recipes =
    {
        "GlazedDonut", "StrawberryDonut", "Churo", "Shake", "ChocolateDonut", "Coffee", "Muffin",
        "Cupcake", "Pancake", "MarshmallowDonut", "Donut", "SprinklesDonut"
    };

    // Level 1 is the first run's tutorial level: it ends with the tutorial's one customer.
    public static readonly int[] CustomersInLevel = { 1, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8 };

    /// <summary>Creates the objects that live across scenes and loads SelectionScene.</summary>
    public static void Start()
    {
        // Set before the LoadScene call at the end of this method, so the hook is in place for the
        // first scene.
        Engine.sceneBuilder = Build;
        // These are made once, before any scene; Gameplay reaches SoundManager and GameManager
        // through Singleton<...>.Instance.
        var sound = Make("SoundManager");
        sound.AddComponent<AudioSource>();
        var sounds = sound.AddComponent<SoundManager>();
        sounds.Buttons = new[] { new AudioClip("Button") };
        sounds.Tap = new AudioClip("Tap");
        sounds.CoinCollect = new AudioClip("CoinCollect");
        sounds.itemTrashed = new AudioClip("ItemTrashed");
        sounds.sparkle = new AudioClip("Sparkle");
        sounds.LevelCompleted = new AudioClip("LevelCompleted");
        // BackGrounds holds two clips, menu music first, while Buttons holds a single clip.
        sounds.BackGrounds = new[] { new AudioClip("MenuMusic"), new AudioClip("KitchenMusic") };
        Make("GameManager").AddComponent<GameManager>();
        Make("MenuManager").AddComponent<MenuManager>();
        SceneManager.LoadScene("SelectionScene");
    }

    static void Build(string scene)
    {
        switch (scene)
        {
            case "SelectionScene": BuildSelection(); break;
            case "Gameplay": BuildGameplay(); break;
            case "BurgerScene": BuildBurger(); break;
            case "MainMenuScene": Console.WriteLine("MainMenuScene is empty: no code for it is part of this project"); break;
            default: throw new ArgumentException("no scene named " + scene);
        }
    }

    /// <summary>
    /// The parent is set before the object is deactivated; an inactive object stays hidden together
    /// with every child added to it later.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        if (!active) go.SetActive(false);
        return go;
    }

    static Image Picture(GameObject go, string sprite = null)
    {
        var image = go.AddComponent<Image>();
        // A null sprite name leaves the Image without any sprite, rather than making a blank named
        // one.
        image.sprite = sprite == null ? null : new Sprite(sprite);
        return image;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// With enabled false the listener is still attached, but Host.Tap refuses the button until
    /// code enables it.
    /// </summary>
    static Button Click(GameObject go, UnityAction onClick, bool enabled = true)
    {
        var button = go.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        button.enabled = enabled;
        return button;
    }

    /// <summary>
    /// Tweens start disabled so nothing moves until game code plays them, for example a customer's
    /// walk-in through ResetToBeginning and PlayForward.
    /// </summary>
    static T Tween<T>(GameObject go) where T : UITweener
    {
        var tween = go.AddComponent<T>();
        tween.enabled = false;
        return tween;
    }

    /// <summary>
    /// Adds count separate SpriteAnimation components, all disabled, which Gameplay picks by their
    /// index in GetComponents order. Frame sprites are named from the name, the component index,
    /// '_' and the frame number: Customer with count 5 and 4 frames gives Customer0_1 to
    /// Customer4_4.
    /// </summary>
    static void Animations(GameObject go, int count, string name, int frames)
    {
        for (int i = 0; i < count; i++)
        {
            var animation = go.AddComponent<SpriteAnimation>();
            animation.enabled = false;
            animation.frames = Enumerable.Range(1, frames).Select(f => new Sprite(name + i + "_" + f)).ToArray();
        }
    }

    // ---------------------------------------------------------------- SelectionScene

    static void BuildSelection()
    {
        // The roots are named "1" to "12", so Host.Find("3") reaches level 3's button.
        for (int level = 1; level <= 12; level++)
        {
            var go = Make(level.ToString());
            Picture(go, "LevelButton");
            var properties = go.AddComponent<LevelPropertiesBurgerScene>();
            properties.levelNumber = level;
            // Level n reads entry n-1: level 1 gets 1 customer and level 12 gets 8.
            properties.totalCustomersInLevel = CustomersInLevel[level - 1];
            properties.starOne = Make("Star1", go, false);
            properties.starTwo = Make("Star2", go, false);
            properties.starThree = Make("Star3", go, false);
            properties.particle = Make("Particle", go, false);
            Tween<TweenScale>(go);
            // The button starts not interactable, so Host.Tap refuses it until interactable is set
            // true.
            Click(go, () => SelectLevel(go)).interactable = false;
        }
    }

    // Stands for the level-select screen's own script, which is not part of this code.
    static void SelectLevel(GameObject button)
    {
        // Only one picked level is kept: an earlier one is destroyed before the new button is
        // stored in GameManager.
        if (GameManager.Instance.selectedLevel != null) UnityEngine.Object.Destroy(GameManager.Instance.selectedLevel);
        GameManager.Instance.selectedLevel = button;
        // DontDestroyOnLoad keeps the picked button, with its LevelPropertiesBurgerScene, through
        // the load of Gameplay; it is hidden so it doesn't show there.
        UnityEngine.Object.DontDestroyOnLoad(button);
        button.SetActive(false);
        SceneManager.LoadScene("Gameplay");
    }

    // ---------------------------------------------------------------- Gameplay

    static void BuildGameplay()
    {
        var gp = Make("Gameplay").AddComponent<Gameplay>();
        gp.recipeList = Recipes.ToArray();
        // Twelve prices rising by 2, from 10 for GlazedDonut to 32 for SprinklesDonut, in Recipes
        // order.
        gp.recipeValue = new[] { 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32 };
        // Each recipe gets two sprites: its Cooked one, and its Order one, which the customers'
        // order boxes show.
        gp.cookedSprites = Recipes.Select(r => new Sprite(r + "Cooked")).ToArray();
        gp.cookedFoodSprites = Recipes.Select(r => new Sprite(r + "Order")).ToArray();
        gp.stoveCookedSprite = new Sprite("CookingBar");
        gp.stoveBurnedSprite = new Sprite("BurningBar");

        var hud = Make("HUD");
        gp.totalCustomersInLevel = Label("TotalCustomers", hud, "0");
        gp.visitedCustomersInLevel = Label("VisitedCustomers", hud, "0");
        gp.totalCoinsText = Label("Coins", hud, "0");
        gp.pauseButton = Make("PauseButton", hud);
        Click(gp.pauseButton, gp.Pause);
        Click(Make("MarketButton", hud), gp.OnMarket);
        Click(Make("RecipeBookButton", hud), gp.TapRecipeButton);
        Click(Make("HelpButton", hud), gp.ShowTutorial);
        gp.coinparticle = Make("CoinParticle", hud, false);
        gp.camera = Make("Camera");
        gp.camera.AddComponent<Animator>().enabled = false;

        var chefs = Make("Chefs");
        // Eight chef poses, with only Chef0 active. A food's Chef_Index, 0 to 7 here, chooses the
        // pose shown, and each pose has its own hidden right-hand and left-hand images.
        gp.chefs = Enumerable.Range(0, 8).Select(i =>
        {
            var go = Make("Chef" + i, chefs, i == 0);
            var chef = go.AddComponent<Chef>();
            chef.rightHand = Picture(Make("RightHand", go, false));
            chef.leftHand = Picture(Make("LeftHand", go, false));
            return go;
        }).ToArray();

        // BuildFoods must run before BuildTutorial, which reads foodsList[0].
        BuildCustomers(gp);
        BuildStations(gp);
        BuildFoods(gp);
        BuildDialogs(gp);
        BuildMarket(gp);
        BuildTutorial(gp);
        BuildRecipeBook(gp);
    }

    static void BuildCustomers(Gameplay gp)
    {
        var customers = Make("Customers");
        // The window order is Middle, Right, Left, and customers[0], [1], [2] and CustomerID 1, 2,
        // 3 follow it.
        string[] sides = { "Middle", "Right", "Left" };
        // The timers follow the same order; the left one also calls CustomerThreeRotation before
        // its timer.
        UnityAction[] timers = { gp.CustomerOneTimer, gp.CustomerTwoTimer, () => { gp.CustomerThreeRotation(); gp.CustomerThreeTimer(); } };
        gp.customers = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            var go = Make(sides[i], customers);
            Picture(go, "Customer");
            // Five walk animations of four frames each; AssignRecipeCustomerRight and
            // AssignRecipeCustomerLeft enable the one at the index they are given.
            Animations(go, 5, "Customer", 4);
            var recipe = go.AddComponent<CustomerRecipe>();
            recipe.CustomerID = i + 1;
            Click(go, () => gp.TapCustomer(recipe));
            var box = Make("RecipeBox", go, false);
            // Three order boxes of one, two and three items, under the names Gameplay looks up:
            // "1" with Recipe, "2" with Recipe1-2, and "3" with Recipe1-3.
            OrderBox(box, "1", 1, "Recipe");
            OrderBox(box, "2", 2, "Recipe1", "Recipe2");
            OrderBox(box, "3", 3, "Recipe1", "Recipe2", "Recipe3");
            var bar = Make("ProgressBar", go);
            Picture(Make("BarBG", bar, false));
            Picture(Make("Bar", bar, false));
            // The walk-in's end shows the order and the patience bar and starts the timer.
            UnityAction timer = timers[i];
            // The handler uses the local copy timer, not timers[i]: a for loop's i is one variable
            // shared by all passes, and it would read 3 by the time the tween ends.
            Tween<TweenPosition>(go).onFinished.Add(new EventDelegate(() =>
            {
                box.SetActive(true);
                bar.transform.Find("Bar").gameObject.SetActive(true);
                bar.transform.Find("BarBG").gameObject.SetActive(true);
                timer();
            }));
            // Customers start hidden; the AssignRecipe methods show one and play its walk-in.
            go.SetActive(false);
            gp.customers[i] = go;
        }
        // The left customer is turned 180° about Y; ResetCustomerThree puts back the same
        // rotation.
        gp.customers[2].transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
    }

    static void OrderBox(GameObject box, string name, int items, params string[] recipes)
    {
        var go = Make(name, box, false);
        foreach (var recipe in recipes) Picture(Make(recipe, go));
        // Only multi-item boxes get ticks, Tick1 to TickN, so box "1" has none.
        if (items > 1)
            for (int i = 1; i <= items; i++) Make("Tick" + i, go, false);
    }

    static void BuildStations(Gameplay gp)
    {
        var stoves = Make("Stoves");
        // Indices 0-3 are cookers, 4-5 karahis and 6-7 tawas; the index is also the stoveCookID.
        string[] names = { "Cooker1", "Cooker2", "Cooker3", "Cooker4", "Karahi1", "Karahi2", "Tawa1", "Tawa2" };
        gp.stoves = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            // Cooker3, Karahi2 and Tawa2 come with market upgrades; Cooker4 opens at level 3.
            bool upgrade = i == 2 || i == 5 || i == 7, later = i == 3;
            var go = Make(names[i], stoves);
            Picture(go, "Stove");
            var stove = go.AddComponent<Stove>();
            stove.stoveCookID = i;
            stove.Chef_Index = 7;
            // Fire shows only on the stoves usable from the start: 0, 1, 4 and 6.
            var fire = Make("Fire", go, !upgrade && !later);
            // Fire holds a hidden BarBG, and under it the ProgressBar image.
            Picture(Make("ProgressBar", Make("BarBG", fire, false)));
            // Cookers get a Cap and TapCooker1; karahis and tawas get a fire animation instead.
            if (i < 4)
            {
                Make("Cap", go, false);
                // Cooker3 and Cooker4 start with their button disabled.
                Click(go, () => gp.TapCooker1(stove), !upgrade && !later);
            }
            else
            {
                var animation = Make("Animation", fire, false);
                Picture(animation);
                // Each karahi or tawa gets two animations, Frying for karahis and Blending for
                // tawas, for example Frying0_1 to Frying1_4.
                Animations(animation, 2, i < 6 ? "Frying" : "Blending", 4);
                // Only Karahi2 and Tawa2 start disabled here, because the later flag is true only
                // for a cooker.
                Click(go, i < 6 ? () => gp.TapKarahi1(stove) : () => gp.TapTawa1(stove), !upgrade);
            }
            if (later)
            {
                Make("Celeberation", go, false);
                // Cooker4 stays visible but unusable, carrying an ItemUnlock for level 3.
                go.AddComponent<ItemUnlock>().myUnlockLevel = 3;
            }
            // Upgrade stoves are hidden altogether, not just disabled.
            if (upgrade) go.SetActive(false);
            gp.stoves[i] = go;
        }

        var tables = Make("Tables");
        gp.cuttingTables = new GameObject[3];
        gp.placeTables = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            var cutting = Table("SlicingTable" + (i + 1), tables, "Chopping");
            var board = cutting.AddComponent<CuttingBoard>();
            board.ID = i;
            board.Chef_Index = 7;
            Click(cutting, () => gp.TapCutter1(board));
            if (i > 0)
            {
                // SlicingTable2 and SlicingTable3 show from levels 4 and 8.
                cutting.GetComponent<Image>().enabled = false;
                Make("Celeberation", cutting, false);
                cutting.AddComponent<ItemUnlock>().myUnlockLevel = i == 1 ? 4 : 8;
            }
            gp.cuttingTables[i] = cutting;

            // Mixing tables get the same setup as cutting tables, but all three are shown and none
            // has an unlock level.
            var mixing = Table("MixingTable" + (i + 1), tables, "Mixing");
            var mixer = mixing.AddComponent<MixingBoard>();
            mixer.ID = i;
            mixer.Chef_Index = 7;
            Click(mixing, () => gp.TapMixing1(mixer));
            gp.placeTables[i] = mixing;
        }

        // The dustbin's Animator starts disabled, and its Cap gets a disabled TweenPosition.
        var bin = Make("Dustbin");
        bin.AddComponent<Animator>().enabled = false;
        gp.dustBin = bin;
        gp.dustBinCap = Make("Cap", bin);
        Tween<TweenPosition>(gp.dustBinCap);
    }

    // A table shows the food on it through its Image, hidden while the table is empty.
    static GameObject Table(string name, GameObject parent, string animation)
    {
        var go = Make(name, parent);
        // Alpha 0 keeps the table's Image invisible while it stays enabled.
        Picture(go).color = new Color(1f, 1f, 1f, 0f);
        Animations(go, 2, animation, 4);
        return go;
    }

    static void BuildFoods(Gameplay gp)
    {
        var foods = Make("Foods");
        // recipe index = food index; terminal, stove, cutter or karahi animation, tawa animation,
        // level that opens it (0: open from the start; else the level from which customers order it).
        var data = new (string terminal, string stove, int cutter, int tawa, int level)[]
        {
            ("direct", "cooker", 0, 0, 0), ("cutter", "cooker", 0, 0, 0), ("direct", "karahi", 0, 0, 0),
            ("mixing", "tawa", 0, 0, 0), ("direct", "tawa", 0, 1, 6), ("mixing", "cooker", 1, 0, 7),
            ("cutter", "tawa", 1, 0, 8), ("direct", "karahi", 1, 0, 9)
        };
        // Only the first eight recipes get a food button. For example, entry 4, ChocolateDonut,
        // goes direct to a tawa, plays tawa animation 1 and opens at level 6.
        gp.foodsList = new GameObject[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            var go = Make(Recipes[i], foods);
            // The Icon shows only for foods that are open from the start.
            Make("Icon", go, data[i].level == 0);
            var food = go.AddComponent<Food>();
            food.recipeName = Recipes[i];
            food.Type = "raw";
            food.Terminal = data[i].terminal;
            food.Stove = data[i].stove;
            food.sprite = new Sprite("Raw" + Recipes[i]);
            food.ID = i;
            food.ID_Cutter = data[i].cutter;
            food.TawaAnimationID = data[i].tawa;
            // Chef_Index equals the food's index, so food i shows chef pose i.
            food.Chef_Index = i;
            // Foods with an unlock level start disabled, so Host.Tap refuses them.
            Click(go, () => gp.TapFood1(food), data[i].level == 0);
            if (data[i].level > 0)
            {
                Make("Celeberation", go, false);
                go.AddComponent<ItemUnlock>().myUnlockLevel = data[i].level;
            }
            gp.foodsList[i] = go;
        }
    }

    static GameObject Dialog(string name)
    {
        // Dialogs are hidden roots, each with a disabled TweenPosition.
        var go = Make(name, null, false);
        Tween<TweenPosition>(go);
        return go;
    }

    static void BuildDialogs(Gameplay gp)
    {
        gp.BG = Make("BG", null, false);

        gp.briefing = Dialog("Briefing");
        // This LevelNumber label isn't stored; gp.levelNumber is the pause dialog's label below.
        Label("LevelNumber", gp.briefing);
        Label("TargetCoinsText", Make("InsideDialogBG", gp.briefing));
        // Play and then TUTORIAL run, in that order, from the briefing's one button.
        Click(Make("Play", gp.briefing), () => { gp.Play(); gp.TUTORIAL(); });

        gp.pauseDialog = Dialog("PauseDialog");
        gp.levelNumber = Label("LevelNumber", gp.pauseDialog);
        gp.served = Label("Served", gp.pauseDialog);
        gp.total = Label("Total", gp.pauseDialog);
        Click(Make("Resume", gp.pauseDialog), gp.Resume);
        Click(Make("Home", gp.pauseDialog), gp.Home);
        Click(Make("Retry", gp.pauseDialog), gp.RetryORNext);

        // Fail and pass share one layout; its again button is Retry or Next, and both call
        // RetryORNext.
        gp.failDialog = EndDialog(gp, "FailDialog", "Retry");
        gp.passDialog = EndDialog(gp, "PassDialog", "Next");
        Label("coins", Make("Coins", gp.passDialog));
        gp.starOne = Make("Star1", gp.passDialog, false);
        gp.starTwo = Make("Star2", gp.passDialog, false);
        gp.starThree = Make("Star3", gp.passDialog, false);

        gp.RateUsDialog = Dialog("RateUsDialog");
        Click(Make("Yes", gp.RateUsDialog), gp.RateUsYes);
        Click(Make("No", gp.RateUsDialog), gp.RateUsNo);
    }

    // The level's end: served and total customers, play again, or home.
    static GameObject EndDialog(Gameplay gp, string name, string again)
    {
        var go = Dialog(name);
        var customers = Make("Customers", go);
        Label("served", customers);
        Label("total", customers);
        Click(Make(again, go), gp.RetryORNext);
        Click(Make("Home", go), gp.Home);
        return go;
    }

    static void BuildMarket(Gameplay gp)
    {
        gp.Market = Dialog("Market");
        var market = gp.Market;
        // The closing tween's end hides the market.
        market.GetComponent<TweenPosition>().onFinished.Add(new EventDelegate(() =>
        {
            // The market is hidden only when the tween ends with factor 0; any other end leaves it
            // shown.
            if (market.GetComponent<TweenPosition>().factor == 0f) market.SetActive(false);
        }));
        // Each entry is a name, a price, and the before and after values shown as labels; for
        // example, Blender costs 250 and shows 1 and 2.
        var items = new (string name, int price, int before, int after)[]
        {
            ("Strawberry", 40, 12, 15), ("Chocolate", 60, 0, 4), ("Churo", 90, 14, 18), ("DonutsPrice", 70, 30, 35),
            ("Blender", 250, 1, 2), ("Sprinkles", 80, 32, 36), ("Marshmallows", 100, 28, 32), ("Shake", 120, 16, 20),
            ("Donuts", 200, 3, 4), ("Tray", 150, 3, 4)
        };
        foreach (var item in items)
        {
            var go = Make(item.name, market);
            var tag = Make("PriceTag", go);
            Picture(tag);
            Label("Price", tag, item.price.ToString());
            Picture(Make("Coinimage", tag));
            Label("BeforeValue", go, item.before.ToString());
            Label("AfterValue", go, item.after.ToString());
            Make("Celeberation", go, false);
            // go is declared inside the foreach body, so each closure passes its own item.
            Click(go, () => gp.OnItemTapInMarket(go));
        }
        Label("TotalCoins", Make("TotalCoinsBG", market), "0");
        var reward = Make("RewardDialog", market, false);
        Click(Make("Close", reward), gp.RewardCross);
        var video = Make("RewardedVideo", market);
        Click(video, () => gp.OnRewardedClick(video));
        Click(Make("Close", market), gp.OnMarketClose);

        gp.upgradeBlackBG = Make("UpgradeBlackBG", null, false);
        gp.upgradeDialog = Dialog("UpgradeDialog");
        var panel = Make("Panel", gp.upgradeDialog);
        // OnUpgradeBtn receives the Tag label's object, not its text.
        var label = Label("Tag", panel);
        foreach (var side in new[] { "BeforeValue", "AfterValue" })
        {
            var value = Label(side, panel).gameObject;
            // Both value labels carry the same four hidden icons.
            foreach (var icon in new[] { "CoinImage", "Shake", "Tray", "Burner" }) Make(icon, value, false);
        }
        gp.itemPrice = Label("Price", panel);
        Click(Make("Buy", panel), () => gp.OnUpgradeBtn(label.gameObject));
        Make("FullUpgraded", gp.upgradeDialog, false);
        Click(Make("Close", gp.upgradeDialog), gp.OnCrossBtn);
    }

    static void BuildTutorial(Gameplay gp)
    {
        gp.tutorial = Make("Tutorial", null, false);
        // Pic1 to Pic7 all start hidden; only Pic2 gets a Chef with a Text label.
        for (int i = 1; i <= 7; i++) Make("Pic" + i, gp.tutorial, false);
        Label("Text", Make("Chef", gp.tutorial.transform.Find("Pic2").gameObject));
        UnityAction[] next = { gp.OnFirstNext, gp.OnSecondNext, gp.OnThirdNext, gp.OnFourthNext, gp.OnFinalNext };
        // GetChild(i) for i from 0 to 4 is Pic1 to Pic5 in creation order, so Pic1 gets
        // OnFirstNext and so on through Pic5 with OnFinalNext.
        for (int i = 0; i < 5; i++) Click(Make("Next", gp.tutorial.transform.GetChild(i).gameObject), next[i]);
        // The overlay that Pic6 shows taps the first food for the player.
        var first = gp.foodsList[0].GetComponent<Food>();
        // The closure captures the first food's Food component, so tapping the overlay picks up
        // that food.
        Click(gp.tutorial.transform.Find("Pic6").gameObject, () => gp.TapFood1(first));
        gp.chefRecipe = Make("ChefRecipe", null, false);
        gp.handTutorial = Make("HandTutorial", null, false);
    }

    static void BuildRecipeBook(Gameplay gp)
    {
        gp.BGRecipe = Make("BGRecipe", null, false);
        gp.recipePanel = Dialog("RecipePanel");
        for (int i = 1; i <= 12; i++)
        {
            // Copying i gives each entry's closures their own number, because the loop variable
            // itself is shared across passes.
            int number = i;
            var entry = Make(i.ToString(), gp.recipePanel);
            Click(entry, () => gp.TapAnyRecipe(number));
            // Each entry has a hidden RecipePopUp whose Button child closes it with the same
            // number.
            var close = Make("Button", Make("RecipePopUp", entry, false));
            Tween<TweenScale>(close);
            Click(close, () => gp.TapPopUpCross(number));
        }
        Click(Make("Cross", gp.recipePanel), gp.TapRecipeCross);
    }

    // ---------------------------------------------------------------- BurgerScene

    static void BuildBurger()
    {
        // Three toppings open from levels 1, 3 and 5, each with its picture and button disabled.
        foreach (var (name, level) in new[] { ("Ketchup", 1), ("Cheese", 3), ("Lettuce", 5) })
        {
            var go = Make(name);
            Picture(go, name).enabled = false;
            // The button only logs the item's name.
            Click(go, () => Debug.Log(name), false);
            var unlock = go.AddComponent<ItemUnlockBurger>();
            unlock.myUnlockLevel = level;
            // Every topping gets both upgraded sprites.
            unlock.ketchup = new Sprite("KetchupUpgraded");
            unlock.cheese = new Sprite("CheeseUpgraded");
        }

        var customer = Make("Customer");
        var order = customer.AddComponent<CustomerProperties>();
        string[] items = { "Bun", "Patty", "Cheese", "Ketchup", "Lettuce", "Tomato", "Onion" };
        // Slot makes count hidden ItemName children from items in order, valued from 1 upward: a
        // slot of 5 holds Bun (1) to Lettuce (5), and a slot of 7 adds Tomato (6) and Onion (7).
        GameObject Slot(string name, int count)
        {
            var slot = Make(name, customer);
            for (int i = 0; i < count; i++)
            {
                var item = Make(items[i], slot, false).AddComponent<ItemName>();
                item.recipeName = items[i];
                item.value = i + 1;
            }
            return slot;
        }
        GameObject Tick(string name) { return Make(name, customer, false); }
        // A one-item order gets one five-item slot, a two-item order two, and a three-item order
        // three seven-item slots, each with its own hidden tick.
        order.typeOne_FirstItem = Slot("OneFirst", 5);
        order.typeOne_FirstItemMatchedTick = Tick("OneFirstTick");
        order.typeTwo_FirstItem = Slot("TwoFirst", 5);
        order.typeTwo_FirstItemMatchedTick = Tick("TwoFirstTick");
        order.typeTwo_SecondItem = Slot("TwoSecond", 5);
        order.typeTwo_SecondItemMatchedTick = Tick("TwoSecondTick");
        order.typeThree_FirstItem = Slot("ThreeFirst", 7);
        order.typeThree_FirstItemMatchedTick = Tick("ThreeFirstTick");
        order.typeThree_SecondItem = Slot("ThreeSecond", 7);
        order.typeThree_SecondItemMatchedTick = Tick("ThreeSecondTick");
        order.typeThree_ThirdItem = Slot("ThreeThird", 7);
        order.typeThree_ThirdItemMatchedTick = Tick("ThreeThirdTick");

        var walk = Make("CustomerWalk");
        // The walk Animator gets an AttackBehaviour, and MyBehaviour's event calls the customer's
        // GenerateRandomRecipe.
        walk.AddComponent<Animator>().behaviours.Add(new AttackBehaviour());
        var events = walk.AddComponent<MyBehaviour>();
        events.MyEvent = new UnityEvent();
        events.MyEvent.AddListener(order.GenerateRandomRecipe);
    }
}
