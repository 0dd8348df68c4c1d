/*
 * Runs the customers' side of a level and the pick-up of food. An order for the right window
 * (customers[1]) or the left window (customers[2]) is drawn at random and written into that
 * customer's CustomerRecipe and order-box images, and then the customer walks in. The walk-in
 * tween's end, wired by the scene builder, shows the order and the patience bar and starts that
 * window's timer. Each timer drains its bar every 0.2 seconds until it is empty; the matching
 * Reset then clears the window, frees its GameManager flag and asks for the next customer five
 * real seconds later. TapFood1 puts a tapped food into the chef's first free hand, held as a copy
 * in GameManager, and shows the chef pose for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Gameplay : BaseMenu
{
	/// <summary>
	/// Draws the right customer's order and sends them in, with rand picking one of the five walk
	/// animations. recipeType 1, 2 or 3 fills box "1", "2" or "3"; any other value shows no box and
	/// leaves the recipe fields as they were, yet the customer still walks in.
	/// </summary>
	public void AssignRecipeCustomerRight(int rand)
	{
		if(recipeType == 1)
		{
			// Random.Range with ints excludes the upper bound, so randValue runs from 1 to
			// AvailableRecipes and randValue - 1 indexes the recipe arrays. With AvailableRecipes
			// 4, the draw is GlazedDonut, StrawberryDonut, Churo or Shake.
			int randValue = UnityEngine.Random.Range (1, PlayerPrefs.GetInt("AvailableRecipes") + 1);

			this.customers[1].transform.Find("RecipeBox").Find("1").Find("Recipe").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue - 1];

			this.customers[1].transform.Find("RecipeBox").Find("1").gameObject.SetActive(true);

			// A one-item order uses recipeName, and value is that recipe's price.
			this.customers[1].GetComponent<CustomerRecipe>().recipeName = this.recipeList[randValue - 1];

			this.customers[1].GetComponent<CustomerRecipe>().value = recipeValue[randValue - 1];
		}


		else if(recipeType == 2)
		{
			int randValue = UnityEngine.Random.Range (1, PlayerPrefs.GetInt("AvailableRecipes") + 1);

			this.customers[1].transform.Find("RecipeBox").Find("2").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue - 1];
			this.customers[1].transform.Find("RecipeBox").Find("2").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[1].transform.Find("RecipeBox").Find("2").gameObject.SetActive(true);
			this.customers[1].GetComponent<CustomerRecipe>().recipeName1 = this.recipeList[randValue- 1];
			// value is set by the first item and added to by the second: Churo then GlazedDonut
			// gives 14 + 10 = 24.
			this.customers[1].GetComponent<CustomerRecipe>().value = recipeValue[randValue - 1];

			// This draw is independent of the first, so both items can be the same recipe.
			var randValue1 = UnityEngine.Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
			this.customers[1].transform.Find("RecipeBox").Find("2").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue1 - 1];
			this.customers[1].transform.Find("RecipeBox").Find("2").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[1].transform.Find("RecipeBox").Find("2").gameObject.SetActive(true);
			this.customers[1].GetComponent<CustomerRecipe>().recipeName2 = this.recipeList[randValue1- 1];
			this.customers[1].GetComponent<CustomerRecipe>().value += recipeValue[randValue1 - 1];
			// recipeTwoCounter is set to the item count, as recipeThreeCounter is set to 3 below.
			this.customers[1].GetComponent<CustomerRecipe>().recipeTwoCounter = 2;
		}

		else if(recipeType == 3)
		{
			int randValue = UnityEngine.Random.Range (1, PlayerPrefs.GetInt("AvailableRecipes") + 1);

			this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue - 1];
			this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[1].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
			this.customers[1].GetComponent<CustomerRecipe>().recipeName3 = this.recipeList[randValue- 1];
			// A three-item order uses recipeName3, recipeName4 and recipeName5, and value adds up
			// all three prices.
			this.customers[1].GetComponent<CustomerRecipe>().value = recipeValue[randValue - 1];

			var randValue1 = UnityEngine.Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
			this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue1 - 1];
			this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[1].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
			this.customers[1].GetComponent<CustomerRecipe>().recipeName4 = this.recipeList[randValue1 - 1];
			this.customers[1].GetComponent<CustomerRecipe>().value += recipeValue[randValue1 - 1];

			var randValue2 = UnityEngine.Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
			this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe3").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue2 - 1];
			this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe3").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[1].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
			this.customers[1].GetComponent<CustomerRecipe>().recipeName5 = this.recipeList[randValue2- 1];
			this.customers[1].GetComponent<CustomerRecipe>().value += recipeValue[randValue2 - 1];
			this.customers[1].GetComponent<CustomerRecipe>().recipeThreeCounter = 3;
		}

		// The customer is shown only after the order is written, and the tween is reset before
		// playing, so a customer reused from an earlier visit walks in from the start; the tween's
		// end shows the order and starts the timer.
		this.customers[1].SetActive(true);
		this.customers[1].GetComponent<TweenPosition>().ResetToBeginning();
		this.customers[1].GetComponent<TweenPosition>().PlayForward();

		// rand must be 0 to 4, the index of one of the five SpriteAnimation components; that one
		// is rewound and enabled.
		this.customers[1].GetComponents<SpriteAnimation>()[rand].ResetToBeginning();
		this.customers[1].GetComponents<SpriteAnimation>()[rand].enabled = true;
	}

	/// <summary>
	/// Same steps as AssignRecipeCustomerRight, for the left customer, customers[2].
	/// </summary>
	public void AssignRecipeCustomerLeft(int rand)
	{
		if(recipeType == 1)
		{
			int randValue = UnityEngine.Random.Range (1, PlayerPrefs.GetInt("AvailableRecipes") + 1);

			this.customers[2].transform.Find("RecipeBox").Find("1").Find("Recipe").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue - 1];

			this.customers[2].transform.Find("RecipeBox").Find("1").gameObject.SetActive(true);

			this.customers[2].GetComponent<CustomerRecipe>().recipeName = this.recipeList[randValue - 1];

			this.customers[2].GetComponent<CustomerRecipe>().value = recipeValue[randValue - 1];
		}


		else if(recipeType == 2)
		{
			int randValue = UnityEngine.Random.Range (1, PlayerPrefs.GetInt("AvailableRecipes") + 1);

			this.customers[2].transform.Find("RecipeBox").Find("2").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue - 1];
			this.customers[2].transform.Find("RecipeBox").Find("2").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[2].transform.Find("RecipeBox").Find("2").gameObject.SetActive(true);
			this.customers[2].GetComponent<CustomerRecipe>().recipeName1 = this.recipeList[randValue- 1];
			this.customers[2].GetComponent<CustomerRecipe>().value = recipeValue[randValue - 1];

			var randValue1 = UnityEngine.Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
			this.customers[2].transform.Find("RecipeBox").Find("2").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue1 - 1];
			this.customers[2].transform.Find("RecipeBox").Find("2").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[2].transform.Find("RecipeBox").Find("2").gameObject.SetActive(true);
			this.customers[2].GetComponent<CustomerRecipe>().recipeName2 = this.recipeList[randValue1 -1];
			this.customers[2].GetComponent<CustomerRecipe>().value += recipeValue[randValue1 - 1];
			this.customers[2].GetComponent<CustomerRecipe>().recipeTwoCounter = 2;
		}
		else if(recipeType == 3)
		{
			int randValue = UnityEngine.Random.Range (1, PlayerPrefs.GetInt("AvailableRecipes") + 1);

			this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue - 1];
			this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe1").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[2].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
			this.customers[2].GetComponent<CustomerRecipe>().recipeName3 = this.recipeList[randValue- 1];
			this.customers[2].GetComponent<CustomerRecipe>().value = recipeValue[randValue - 1];

			var randValue1 = UnityEngine.Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
			this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue1 - 1];
			this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe2").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[2].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
			this.customers[2].GetComponent<CustomerRecipe>().recipeName4 = this.recipeList[randValue1 - 1];
			this.customers[2].GetComponent<CustomerRecipe>().value += recipeValue[randValue1 - 1];

			var randValue2 = UnityEngine.Random.Range(1, PlayerPrefs.GetInt("AvailableRecipes") + 1);
			this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe3").GetComponent<UnityEngine.UI.Image>().sprite = this.cookedFoodSprites[randValue2 - 1];
			this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe3").GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			this.customers[2].transform.Find("RecipeBox").Find("3").gameObject.SetActive(true);
			this.customers[2].GetComponent<CustomerRecipe>().recipeName5 = this.recipeList[randValue2- 1];
			this.customers[2].GetComponent<CustomerRecipe>().value += recipeValue[randValue2 - 1];
			this.customers[2].GetComponent<CustomerRecipe>().recipeThreeCounter = 3;
		}

		this.customers[2].SetActive(true);
		this.customers[2].GetComponent<TweenPosition>().ResetToBeginning();
		this.customers[2].GetComponent<TweenPosition>().PlayForward();

		this.customers[2].GetComponents<SpriteAnimation>()[rand].ResetToBeginning();
		this.customers[2].GetComponents<SpriteAnimation>()[rand].enabled = true;
	}

	/// <summary>
	/// Drains the middle customer's patience bar: each call lowers fillAmount by customerTimer and
	/// schedules itself 0.2 seconds later, until the bar is empty.
	/// </summary>
	public void CustomerOneTimer()
	{
		// Cancelling first keeps a single pending call, even if the timer is started again while
		// one is queued.
		CancelInvoke("CustomerOneTimer");
		if (this.customers[0].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount != 0)
		{
			// Image.fillAmount is clamped to 0..1, so the bar lands on exactly 0 even when
			// customerTimer doesn't divide 1; if customerTimer were 0.05, the bar would empty
			// after 20 calls, about 4 seconds.
			this.customers[0].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount -= customerTimer;
			Invoke("CustomerOneTimer", 0.2f);
		}
		else if (this.customers[0].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount == 0)
		{
			// An empty bar sends the customer away unserved.
			ResetCustomerOne();
		}
	}

	/// <summary>
	/// Same as CustomerOneTimer, for the right customer.
	/// </summary>
	public void CustomerTwoTimer()
	{
		CancelInvoke("CustomerTwoTimer");
		if (this.customers[1].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount != 0)
		{
			this.customers[1].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount -= customerTimer;
			Invoke("CustomerTwoTimer", 0.2f);
		}
		else if (this.customers[1].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount == 0)
		{
			ResetCustomerTwo();
		}
	}

	/// <summary>
	/// Same as CustomerOneTimer, for the left customer.
	/// </summary>
	public void CustomerThreeTimer()
	{
		CancelInvoke("CustomerThreeTimer");
		if (this.customers[2].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount != 0)
		{
			this.customers[2].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount -= customerTimer;
			Invoke("CustomerThreeTimer", 0.2f);
		}
		else if (this.customers[2].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount == 0)
		{
			ResetCustomerThree();
		}
	}

	/// <summary>
	/// Returns the middle window to its starting state. The customer and bar are hidden, the bar is
	/// refilled, the tween and animation are rewound, and order boxes and ticks are hidden while
	/// item images show again. The order fields are emptied, the timer is cancelled and the window
	/// is freed, then WaitGameEnd waits for the next customer.
	/// </summary>
	public void ResetCustomerOne()
	{
		this.customers[0].SetActive(false);
		this.customers[0].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
		this.customers[0].transform.Find("ProgressBar").Find("Bar").gameObject.SetActive(false);
		this.customers[0].transform.Find("ProgressBar").Find("BarBG").gameObject.SetActive(false);
		// Rewinding here lets the next order's walk-in start from the beginning.
		this.customers[0].GetComponent<TweenPosition>().ResetToBeginning();
		// GetComponent returns only the first of the five SpriteAnimation components.
		this.customers[0].GetComponent<SpriteAnimation>().ResetToBeginning();
		this.customers[0].transform.Find("RecipeBox").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("3").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("2").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("1").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("3").Find("Tick1").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("3").Find("Tick2").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("3").Find("Tick3").gameObject.SetActive(false);
		// Item images are shown again because serving may hide them; box "1"'s Recipe image isn't
		// touched here.
		this.customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe1").gameObject.SetActive(true);
		this.customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe2").gameObject.SetActive(true);
		this.customers[0].transform.Find("RecipeBox").Find("3").Find("Recipe3").gameObject.SetActive(true);
		this.customers[0].transform.Find("RecipeBox").Find("2").Find("Tick1").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("2").Find("Tick2").gameObject.SetActive(false);
		this.customers[0].transform.Find("RecipeBox").Find("2").Find("Recipe1").gameObject.SetActive(true);
		this.customers[0].transform.Find("RecipeBox").Find("2").Find("Recipe2").gameObject.SetActive(true);
		this.customers[0].GetComponent<CustomerRecipe>().recipeName = "";
		this.customers[0].GetComponent<CustomerRecipe>().recipeName1 = "";
		this.customers[0].GetComponent<CustomerRecipe>().recipeName2 = "";
		this.customers[0].GetComponent<CustomerRecipe>().recipeName3 = "";
		this.customers[0].GetComponent<CustomerRecipe>().recipeName4 = "";
		this.customers[0].GetComponent<CustomerRecipe>().recipeName5 = "";
		this.customers[0].GetComponent<CustomerRecipe>().value = 0;
		CancelInvoke("CustomerOneTimer");
		// Clearing the flag marks the middle window as free in GameManager.
		Singleton<GameManager>.Instance.middleWindowEngaged = false;
		// Each reset starts its own wait, so two windows emptying close together lead to two
		// NextCustomer calls.
		StartCoroutine(WaitGameEnd());
	}

	IEnumerator WaitGameEnd()
	{
		// A real-time wait, so it runs out even while Time.timeScale is 0.
		yield return new WaitForSecondsRealtime(5f);
		coinparticle.SetActive(false);
		NextCustomer();
	}

	/// <summary>
	/// Same steps as ResetCustomerOne, for the right customer and rightWindowEngaged.
	/// </summary>
	public void ResetCustomerTwo()
	{

		this.customers[1].SetActive(false);
		this.customers[1].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
		this.customers[1].transform.Find("ProgressBar").Find("Bar").gameObject.SetActive(false);
		this.customers[1].transform.Find("ProgressBar").Find("BarBG").gameObject.SetActive(false);
		this.customers[1].GetComponent<TweenPosition>().ResetToBeginning();
		this.customers[1].GetComponent<SpriteAnimation>().ResetToBeginning();
		this.customers[1].transform.Find("RecipeBox").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("3").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("2").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("1").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("3").Find("Tick1").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("3").Find("Tick2").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("3").Find("Tick3").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe1").gameObject.SetActive(true);
		this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe2").gameObject.SetActive(true);
		this.customers[1].transform.Find("RecipeBox").Find("3").Find("Recipe3").gameObject.SetActive(true);
		this.customers[1].transform.Find("RecipeBox").Find("2").Find("Tick1").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("2").Find("Tick2").gameObject.SetActive(false);
		this.customers[1].transform.Find("RecipeBox").Find("2").Find("Recipe1").gameObject.SetActive(true);
		this.customers[1].transform.Find("RecipeBox").Find("2").Find("Recipe2").gameObject.SetActive(true);
		this.customers[1].GetComponent<CustomerRecipe>().recipeName = "";
		this.customers[1].GetComponent<CustomerRecipe>().recipeName1 = "";
		this.customers[1].GetComponent<CustomerRecipe>().recipeName2 = "";
		this.customers[1].GetComponent<CustomerRecipe>().recipeName3 = "";
		this.customers[1].GetComponent<CustomerRecipe>().recipeName4 = "";
		this.customers[1].GetComponent<CustomerRecipe>().recipeName5 = "";
		this.customers[1].GetComponent<CustomerRecipe>().value = 0;
		CancelInvoke("CustomerTwoTimer");
		Singleton<GameManager>.Instance.rightWindowEngaged = false;
		StartCoroutine(WaitGameEnd());
	}

	/// <summary>
	/// Same steps for the left customer, which also gets back the 180° Y turn the scene gives it.
	/// </summary>
	public void ResetCustomerThree()
	{
		this.customers[2].SetActive(false);
		this.customers[2].transform.Find("ProgressBar").Find("Bar").GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
		this.customers[2].transform.Find("ProgressBar").Find("Bar").gameObject.SetActive(false);
		this.customers[2].transform.Find("ProgressBar").Find("BarBG").gameObject.SetActive(false);
		this.customers[2].GetComponent<TweenPosition>().ResetToBeginning();
		this.customers[2].GetComponent<SpriteAnimation>().ResetToBeginning();
		this.customers[2].transform.Find("RecipeBox").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("3").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("2").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("1").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("3").Find("Tick1").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("3").Find("Tick2").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("3").Find("Tick3").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe1").gameObject.SetActive(true);
		this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe2").gameObject.SetActive(true);
		this.customers[2].transform.Find("RecipeBox").Find("3").Find("Recipe3").gameObject.SetActive(true);
		this.customers[2].transform.Find("RecipeBox").Find("2").Find("Tick1").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("2").Find("Tick2").gameObject.SetActive(false);
		this.customers[2].transform.Find("RecipeBox").Find("2").Find("Recipe1").gameObject.SetActive(true);
		this.customers[2].transform.Find("RecipeBox").Find("2").Find("Recipe2").gameObject.SetActive(true);
		this.customers[2].GetComponent<CustomerRecipe>().recipeName = "";
		this.customers[2].GetComponent<CustomerRecipe>().recipeName1 = "";
		this.customers[2].GetComponent<CustomerRecipe>().recipeName2 = "";
		this.customers[2].GetComponent<CustomerRecipe>().recipeName3 = "";
		this.customers[2].GetComponent<CustomerRecipe>().recipeName4 = "";
		this.customers[2].GetComponent<CustomerRecipe>().recipeName5 = "";
		this.customers[2].GetComponent<CustomerRecipe>().value = 0;
		CancelInvoke("CustomerThreeTimer");
		this.customers[2].GetComponent<RectTransform>().localRotation = Quaternion.Euler(0f, 180f, 0f);
		Singleton<GameManager>.Instance.leftWindowEngaged = false;
		StartCoroutine(WaitGameEnd());
	}

	/// <summary>
	/// Raises the Image's alpha by 0.1 every 0.1 seconds, starting a fresh coroutine for each step,
	/// until alpha reaches 1; from 0 this takes about ten steps, a second in all.
	/// </summary>
	IEnumerator ChefFade(GameObject chef)
	{
		yield return new WaitForSeconds(0.1f);
		Color alpha = chef.GetComponent<UnityEngine.UI.Image>().color;
		if (alpha.a < 1)
		{
			alpha.a += 0.1f;
			// Color is a struct, so the changed copy has to be written back to the Image.
			chef.GetComponent<UnityEngine.UI.Image>().color = alpha;
			StartCoroutine(ChefFade(chef));
		}
		else
		{
			Debug.Log("Stopped");
			StopCoroutine("ChefFade");
		}
	}

	/// <summary>
	/// Puts a tapped food into the chef's first free hand, right before left. The held food is a
	/// fresh Food in GameManager with the tapped food's fields copied in, a separate object from
	/// the food button's own Food.
	/// </summary>
	public void TapFood1(Food food)
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Tap);
		if (isChefRightHandFree == true)
		{
			isChefRightHandFree = false;
			Singleton<GameManager>.Instance.rightHandFood = new Food();
			// CopyHand writes into its argument, so the new Food must exist before the copy.
			food.CopyHand(Singleton<GameManager>.Instance.rightHandFood);

			//Deactivate chefs
			for (int count = 0; count < chefs.Length; count++)
			{
				// Every pose gets the food in its right hand and is hidden; then only the pose at
				// the held food's Chef_Index is shown, so Churo, with Chef_Index 2, shows Chef2.
				chefs[count].GetComponent<Chef>().SetFoodRight(Singleton<GameManager>.Instance.rightHandFood);
				chefs[count].SetActive(false);
			}
			chefs[Singleton<GameManager>.Instance.rightHandFood.Chef_Index].SetActive(true);

			// GetInt returns 0 for a missing key, so before CameraTutorial is set the first
			// pick-up moves the tutorial on: Pic2 shows, the first food's button is disabled and
			// Pic6 is hidden.
			if(PlayerPrefs.GetInt("CameraTutorial") == 0)
			{
				tutorial.transform.Find("Pic2").gameObject.SetActive(true);
				foodsList[0].GetComponent<UnityEngine.UI.Button>().enabled = false;
				tutorial.transform.Find("Pic6").gameObject.SetActive(false);
			}
		}
		else if (isChefLeftHandFree == true)
		{
			isChefLeftHandFree = false;
			Singleton<GameManager>.Instance.leftHandFood = new Food();
			food.CopyHand(Singleton<GameManager>.Instance.leftHandFood);
			foodsList[food.Chef_Index].GetComponent<Food>().CopyHand(Singleton<GameManager>.Instance.leftHandFood);

			//Deactivate chefs
			for (int count = 0; count < chefs.Length; count++)
			{
				// Same as the right hand: every pose gets the food in its left hand and is hidden,
				// and the pose for the held food is then shown.
				chefs[count].GetComponent<Chef>().SetFoodLeft(Singleton<GameManager>.Instance.leftHandFood);
				chefs[count].SetActive(false);
			}
			chefs[Singleton<GameManager>.Instance.leftHandFood.Chef_Index].SetActive(true);
		}
		else
		{
			//Deactivate chefs
			for (int count = 0; count < chefs.Length; count++)
			{
				// With both hands full nothing is picked up; only the shown pose changes to this
				// food's.
				chefs[count].SetActive(false);
			}
			chefs[food.Chef_Index].SetActive(true);
		}
	}
}
