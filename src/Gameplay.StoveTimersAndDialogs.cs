/*
 * Runs the timed cooking and burning of the stove slots in the stoves array and the end-of-level,
 * pause, rate, market and navigation dialogs of the Gameplay screen. Each Cook method drains a
 * slot's progress bar in repeated Invoke steps; when it empties, it marks the food cooked, refills
 * the bar with a new sprite and hands off to the matching Burn method, which drains it again and
 * marks the slot burned. GameEnd compares customers served with the level total and opens either
 * the fail dialog or, possibly after the rate dialog, CallLevelPass, which saves coins, stars and
 * unlocked levels to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Gameplay : BaseMenu
{
	/// <summary>
	/// Burn stove.
	/// </summary>
	public void BurnStoveThree() {
		// Clearing any pending call first keeps a single timer chain per slot, so calling this
		// again while it runs does not start a second, faster drain.
		CancelInvoke ("BurnStoveThree");
		// Each step takes 0.02 off a full bar every 0.09 seconds, so 1.0 drains in 50 steps, about
		// 4.5 seconds of scaled time; Pause sets timeScale to 0, which also holds these Invoke
		// timers.
		if (stoves [2].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [2].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("BurnStoveThree", 0.09f);
		} else if (stoves [2].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			// Burned is final: the bar is hidden and no further call is scheduled, and the
			// isStoveBurnt entry for this slot is set for other code to read.
			stoves [2].GetComponent<Stove> ().Status = "burned";
			stoves [2].transform.Find ("Fire").Find ("BarBG").gameObject.SetActive (false);
			isStoveBurnt [2] = true;
		}
	}

	/// <summary>
	/// Same drain as the Burn methods, but for the cooking stage of slot 3; it is the first stage
	/// of a two-stage chain that ends in BurnStoveFour.
	/// </summary>
	public void CookStoveFour() {
		CancelInvoke ("CookStoveFour");
		if (stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("CookStoveFour", 0.09f);
		} else if (stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			// Reaching the cooked state refills the bar to 1.0 with the burn sprite, so the same
			// bar now counts down toward burning after a 0.5 second pause.
			stoves [3].GetComponent<Stove> ().Status = "cooked";
			stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().sprite = stoveBurnedSprite;
			stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount = 1.0f;
			Invoke ("BurnStoveFour", 0.5f);
			// Enabling the slot's Button only at this point lets the player act on the stove once
			// the food is cooked, while the burn countdown is already scheduled.
			stoves [3].GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Burn stove.
	/// </summary>
	public void BurnStoveFour() {
		// Burning stage for slot 3, started by CookStoveFour; it follows the same 50-step, 0.09
		// second drain.
		CancelInvoke ("BurnStoveFour");
		if (stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("BurnStoveFour", 0.09f);
		} else if (stoves [3].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [3].GetComponent<Stove> ().Status = "burned";
			stoves [3].transform.Find ("Fire").Find ("BarBG").gameObject.SetActive (false);
			isStoveBurnt [3] = true;
		}
	}

	/// <summary>
	/// Cooking stage for slot 4; the cook and burn pairs differ only in the index and the method
	/// names they reschedule, so a change to timing must be made in every pair.
	/// </summary>
	public void CookKarahiOne() {
		CancelInvoke ("CookKarahiOne");
		if (stoves [4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("CookKarahiOne", 0.09f);
		} else if (stoves [4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [4].GetComponent<Stove> ().Status = "cooked";
			stoves [4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().sprite = stoveBurnedSprite;
			stoves [4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount = 1.0f;
			// The name passed to Invoke must match the burn method exactly, since Invoke finds the
			// method by its string name.
			Invoke ("BurnKarahiOne", 0.5f);
			stoves [4].GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Burn stove.
	/// </summary>
	public void BurnKarahiOne() {
		// Burning stage for slot 4, scheduled by CookKarahiOne.
		CancelInvoke ("BurnKarahiOne");
		if (stoves[4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves[4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("BurnKarahiOne", 0.09f);
		} else if (stoves [4].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [4].GetComponent<Stove> ().Status = "burned";
			stoves[4].transform.Find ("Fire").Find ("BarBG").gameObject.SetActive (false);
			isStoveBurnt [4] = true;
		}
	}

	/// <summary>
	/// Cooking stage for slot 5, handing off to BurnKarahiTwo.
	/// </summary>
	public void CookKarahiTwo() {
		CancelInvoke ("CookKarahiTwo");
		if (stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("CookKarahiTwo", 0.09f);
		} else if (stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [5].GetComponent<Stove> ().Status = "cooked";
			stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().sprite = stoveBurnedSprite;
			stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount = 1.0f;
			Invoke ("BurnKarahiTwo", 0.5f);
			stoves [5].GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Burn stove.
	/// </summary>
	public void BurnKarahiTwo() {
		// Burning stage for slot 5.
		CancelInvoke ("BurnKarahiTwo");
		if (stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("BurnKarahiTwo", 0.09f);
		} else if (stoves [5].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [5].GetComponent<Stove> ().Status = "burned";
			stoves [5].transform.Find ("Fire").Find ("BarBG").gameObject.SetActive (false);
			isStoveBurnt [5] = true;
		}
	}

	/// <summary>
	/// Cooking stage for slot 6, handing off to BurnTawaOne.
	/// </summary>
	public void CookTawaOne() {
		CancelInvoke ("CookTawaOne");
		if (stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("CookTawaOne", 0.09f);
		} else if (stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [6].GetComponent<Stove> ().Status = "cooked";
			stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().sprite = stoveBurnedSprite;
			stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount = 1.0f;
			Invoke ("BurnTawaOne", 0.5f);
			stoves [6].GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Burn stove.
	/// </summary>
	public void BurnTawaOne() {
		// Burning stage for slot 6.
		CancelInvoke ("BurnTawaOne");
		if (stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("BurnTawaOne", 0.09f);
		} else if (stoves [6].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [6].GetComponent<Stove> ().Status = "burned";
			stoves [6].transform.Find ("Fire").Find ("BarBG").gameObject.SetActive (false);
			isStoveBurnt [6] = true;
		}
	}

	/// <summary>
	/// Cooking stage for slot 7, the last index used here, handing off to BurnTawaTwo.
	/// </summary>
	public void CookTawaTwo() {
		CancelInvoke ("CookTawaTwo");
		if (stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("CookTawaTwo", 0.09f);
		} else if (stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [7].GetComponent<Stove> ().Status = "cooked";
			stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().sprite = stoveBurnedSprite;
			stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount = 1.0f;
			Invoke ("BurnTawaTwo", 0.5f);
			stoves [7].GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Burn stove.
	/// </summary>
	public void BurnTawaTwo() {
		// Burning stage for slot 7.
		CancelInvoke ("BurnTawaTwo");
		if (stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount != 0.0f) {
			stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount -= 0.02f;
			Invoke ("BurnTawaTwo", 0.09f);
		} else if (stoves [7].transform.Find ("Fire").Find ("BarBG").Find ("ProgressBar").GetComponent<Image> ().fillAmount == 0.0f) {
			stoves [7].GetComponent<Stove> ().Status = "burned";
			stoves [7].transform.Find ("Fire").Find ("BarBG").gameObject.SetActive (false);
			isStoveBurnt [7] = true;
		}
	}

	/// <summary>
	/// Ends the level; a win needs every customer in the level served, with the total read back
	/// from its on-screen text.
	/// </summary>
	public void GameEnd()
	{
		// int.Parse throws if totalCustomersInLevel does not hold a plain integer.
		if (successfulCustomersServed == int.Parse (totalCustomersInLevel.text)) {
			
			var rateUs = PlayerPrefs.GetInt ("RateUs");
			// Until the player has said yes once, the count decides when to ask: the first win
			// gives count 1 and goes straight to CallLevelPass, the second gives 2 and shows the
			// rate dialog, which then leads to CallLevelPass from either answer.
			if (rateUs == 0) {

				GameManager.Instance.rateUsCount++;

				if (GameManager.Instance.rateUsCount % 2 == 0) {
					BG.SetActive (true);
					RateUsDialog.SetActive (true);
					RateUsDialog.GetComponent<TweenPosition> ().ResetToBeginning ();
					RateUsDialog.GetComponent<TweenPosition> ().PlayForward ();
				} else {
					CallLevelPass ();
				}

			} else {
				CallLevelPass ();
			}
		} else {
			BG.SetActive (true);
			// The fail dialog shows the served count from the counter but the total as text,
			// matching the value compared above.
			failDialog.transform.Find ("Customers").Find ("served").GetComponent<Text> ().text = successfulCustomersServed.ToString();
			failDialog.transform.Find ("Customers").Find ("total").GetComponent<Text> ().text = totalCustomersInLevel.text;

			failDialog.GetComponent<TweenPosition> ().ResetToBeginning ();
			failDialog.SetActive (true);
			failDialog.GetComponent<TweenPosition> ().PlayForward ();
		}
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so stars only appear while timeScale is above zero.
	/// </summary>
	IEnumerator ShowStar(GameObject Star, float timer){
		yield return new WaitForSeconds (timer);
		SoundManager.Instance.PlayOneShots (SoundManager.Instance.sparkle);
		Star.SetActive (true);
	}

	/// <summary>
	/// The upgrade dialog blocks the back button entirely; otherwise an open market is closed
	/// first, and the game pauses only when no tutorial, briefing, fail or pass dialog is showing.
	/// </summary>
	public override void OnBackBtnPress() {
		if (!upgradeDialog.activeSelf) {
			if (Market.activeSelf) {
				OnMarketClose();
			} else if (!tutorial.activeSelf && !briefing.activeSelf && !failDialog.activeSelf && !passDialog.activeSelf) {
				Pause();
			}
		}
	}

	public void Pause() {
		SoundManager.Instance.PlayOneShots (SoundManager.Instance.Buttons [0]);

		// An interstitial ad is shown only on the first pause of this Gameplay instance and only
		// if ads were not removed; pauseCount then stays above zero.
		if (PlayerPrefs.GetInt ("RemoveAds") == 0 && pauseCount == 0) {
			ConsoliAds.Instance.ShowInterstitial (1);
		}
		pauseCount++;

		served.text = visitedCustomersInLevel.text;
		total.text = totalCustomersInLevel.text;

		BG.SetActive (true);
		pauseDialog.SetActive (true);
		pauseDialog.GetComponent<TweenPosition> ().ResetToBeginning ();
		pauseDialog.GetComponent<TweenPosition> ().PlayForward ();

		// Freezing time also stops the Invoke-based cook and burn timers; Resume and Home both set
		// timeScale back to 1.
		Time.timeScale = 0;
	}

	public void Resume() {
		SoundManager.Instance.PlayOneShots (SoundManager.Instance.Buttons [0]);

		// Time is restored before the dialog is hidden so the timers resume from where they
		// stopped.
		Time.timeScale = 1;

		BG.SetActive (false);
		pauseDialog.SetActive (false);
		pauseDialog.GetComponent<TweenPosition> ().PlayReverse ();
	}

	public void Home() {

		Time.timeScale = 1;

		// The window flags live on the GameManager singleton and would otherwise carry into the
		// next session.
		GameManager.Instance.rightWindowEngaged = false;
		GameManager.Instance.leftWindowEngaged = false;
		GameManager.Instance.middleWindowEngaged = false;

		SoundManager.Instance.PlayOneShots (SoundManager.Instance.Buttons [0]);
		MenuManager.Instance.PushMenu (GameManager.GameState.MainMenuScene);
	}

	public void RetryORNext() {
		SoundManager.Instance.PlayOneShots (SoundManager.Instance.Buttons [0]);

		// The ad here depends on the same pauseCount, so it only shows if the player never paused
		// this level.
		if (PlayerPrefs.GetInt ("RemoveAds") == 0 && pauseCount == 0) {
			ConsoliAds.Instance.ShowInterstitial (2);
		}

		MenuManager.Instance.PushMenu (GameManager.GameState.SelectionScene);
	}

	public void RateUsYes() {

		SoundManager.Instance.PlayOneShots (SoundManager.Instance.Buttons [0]);

		// Storing 1 under RateUs stops GameEnd from asking again in later levels.
		PlayerPrefs.SetInt ("RateUs", 1);
		PlayerPrefs.Save ();

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");

		RateUsDialog.SetActive (false);

		CallLevelPass ();
	}

	public void RateUsNo() {

		SoundManager.Instance.PlayOneShots (SoundManager.Instance.Buttons [0]);

		RateUsDialog.SetActive (false);

		CallLevelPass ();
	}

	/// <summary>
	/// Both rate answers and the plain win path end here, so this is the one place that records a
	/// completed level.
	/// </summary>
	public void CallLevelPass() {
		
		SoundManager.Instance.PlayOneShots (SoundManager.Instance.LevelCompleted);

		BG.SetActive (true);

		passDialog.GetComponent<TweenPosition> ().ResetToBeginning ();
		passDialog.SetActive (true);
		passDialog.GetComponent<TweenPosition> ().PlayForward ();

		passDialog.transform.Find ("Customers").Find ("served").GetComponent<Text> ().text = visitedCustomersInLevel.text;
		passDialog.transform.Find ("Customers").Find ("total").GetComponent<Text> ().text = totalCustomersInLevel.text;
		passDialog.transform.Find ("Coins").Find ("coins").GetComponent<Text> ().text = totalCoinsText.text;

		// Coins are parsed from the level's coin text and added to the saved total, so the text
		// must hold a plain integer.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + int.Parse (totalCoinsText.text));

		// Staggered delays of 0.5, 1.4 and 2.5 seconds reveal the three stars one by one, each
		// with a sparkle sound.
		StartCoroutine (ShowStar (starOne, 0.5f));
		StartCoroutine (ShowStar (starTwo, 1.4f));
		StartCoroutine (ShowStar (starThree, 2.5f));

		// Stars
		if (PlayerPrefs.GetInt (GameManager.Instance.currentLevel + "STARS") < 3) {
			PlayerPrefs.SetInt (GameManager.Instance.currentLevel + "STARS", 3);
		}

		// Only beating the highest unlocked level unlocks the next one: with currentLevel 4 and
		// UNLOCKED_LEVELS 4 it becomes 5, while replaying level 2 leaves it unchanged.
		if (GameManager.Instance.currentLevel == PlayerPrefs.GetInt ("UNLOCKED_LEVELS")) {
			PlayerPrefs.SetInt ("UNLOCKED_LEVELS", PlayerPrefs.GetInt ("UNLOCKED_LEVELS") + 1);
		}
		// Saving once here writes the coin, star and unlock changes together.
		PlayerPrefs.Save ();
	}

	public void CustomerThreeRotation(){
		// Sets the third customer's local rotation back to identity.
		customers [2].GetComponent<RectTransform> ().localRotation = Quaternion.Euler (Vector3.zero);
	}

	public void OnMarket() {
		// Prices are checked before the market is shown, and the coin display reads the saved
		// total rather than the level's coins.
		PriceCheckAndDim ();
		Market.transform.Find ("TotalCoinsBG").Find ("TotalCoins").gameObject.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString();
		Market.SetActive (true);
		Market.GetComponent<TweenPosition> ().PlayForward ();
	}

	public void OnMarketClose() {
		// Closing only plays the tween backward; the market object is not deactivated here.
		Market.GetComponent<TweenPosition> ().PlayReverse ();
	}
}
