/*
 * Opens the market upgrade dialog for a tapped shop item and fills it from that item's own UI
 * children and a saved per-item flag. The method picks a branch by the tapped object's name and
 * reads the matching "<name>Upgrade" integer from PlayerPrefs. Depending on that flag, it either
 * copies the item's before value, after value and price text into the dialog's Panel, or swaps
 * Panel for the FullUpgraded view. It uses shared fields of the partial Gameplay class:
 * upgradeDialog, upgradeBlackBG, and itemPrice, which ends up holding the tapped item's price
 * text. Every call ends by restarting the dialog's TweenPosition so the dialog animates in again.
 */
using UnityEngine;

public partial class Gameplay : BaseMenu
{
	//-------------------  To Update Upgrade Panel to perform activity on TAP-------------------
	
	public void OnItemTapInMarket(GameObject item){
		// Both objects are activated before the switch. A name that matches no case still shows
		// the dialog and background, holding whatever text and icons the previous call left in
		// them.
		upgradeDialog.SetActive (true);
		upgradeBlackBG.SetActive (true);
		// Matching is an exact, case-sensitive string compare on the GameObject's name, so
		// renaming an item in the scene makes its tap fall through every case. Each label is also
		// used as the Tag text and as the prefix of its PlayerPrefs key.
		switch(item.name)
		{
		// Every case repeats the same steps. Only the key, the Tag literal and which icon pair is
		// enabled change from case to case.
		case "Strawberry":

			// GetInt returns 0 for a key that was never saved, so an item that was never upgraded
			// takes this branch. Only 0 and 1 are handled: with a stored 2, neither branch runs
			// and the dialog keeps its previous content.
			if (PlayerPrefs.GetInt ("StrawberryUpgrade") == 0) {
				// Tag shows the same literal as the case label rather than text read from the
				// item.
				upgradeDialog.transform.Find ("Panel").transform.Find ("Tag").gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Strawberry";
				// The before and after figures are copied as plain text from the tapped item's own
				// labels, so the dialog shows exactly what the market row shows. No number is
				// computed or checked here.
				upgradeDialog.transform.Find ("Panel").transform.Find ("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text> ().text = item.transform.Find ("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text> ().text;
				upgradeDialog.transform.Find ("Panel").transform.Find ("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text> ().text = item.transform.Find ("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text> ().text;
				// The four icon children under each value (CoinImage, Shake, Tray, Burner) are set
				// as a group so only one pair is visible; Strawberry uses the coin pair. Every
				// case sets all eight, because the dialog is reused and an icon switched on by an
				// earlier tap would otherwise stay visible.
				upgradeDialog.transform.Find ("Panel").transform.Find ("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find ("Panel").transform.Find ("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find ("Panel").transform.Find ("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find ("Panel").transform.Find ("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find ("Panel").transform.Find ("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find ("Panel").transform.Find ("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find ("Panel").transform.Find ("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find ("Panel").transform.Find ("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);
				// The price string goes to the dialog's Price label here and to itemPrice below.
				// Both come from the same PriceTag/Price child, so they always match after this
				// branch.
				upgradeDialog.transform.Find ("Panel").transform.Find ("Price").gameObject.GetComponent<UnityEngine.UI.Text> ().text = item.transform.Find ("PriceTag").transform.Find ("Price").gameObject.GetComponent<UnityEngine.UI.Text> ().text;
				// Writes the tapped item's price text to the Unity console; it has no effect on
				// the dialog.
				Debug.Log (item.transform.Find ("PriceTag").transform.Find ("Price").gameObject.GetComponent<UnityEngine.UI.Text> ().text);
				// This log runs before the assignment below, so it prints the price kept from the
				// previous tap, or the field's initial text on the first call.
				Debug.Log (itemPrice.text);
				// itemPrice is a class field, so the most recently tapped item's price outlives
				// this call. Taps on fully upgraded items do not change it, so it keeps the last
				// price set on a 0 path.
				itemPrice.text = item.transform.Find ("PriceTag").transform.Find ("Price").gameObject.GetComponent<UnityEngine.UI.Text> ().text;

			} else if (PlayerPrefs.GetInt ("StrawberryUpgrade") == 1) {
				// A stored 1 marks the item as fully upgraded: the FullUpgraded view is shown and
				// Panel is hidden. The 0 branch does not itself reactivate Panel or hide
				// FullUpgraded, so on that path their visibility is whatever an earlier state
				// left.
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			// C# requires each non-empty case section to end in break so control cannot reach the
			// next label.
			break;
		// Chocolate repeats the Strawberry steps, using the "ChocolateUpgrade" key and the coin
		// icon pair.
		case "Chocolate":
			// The key is the case name plus "Upgrade". Any code that writes this flag must use the
			// same spelling, or the value read here stays 0.
			if(PlayerPrefs.GetInt("ChocolateUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Chocolate";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("ChocolateUpgrade") == 1){
				// On this fully upgraded path, the item's BeforeValue, AfterValue and price
				// children are not read at all.
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Sprinkles follows the same steps with its own key and the coin icon pair.
		case "Sprinkles":
			if(PlayerPrefs.GetInt("SprinklesUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Sprinkles";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("SprinklesUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Marshmallows also uses the coin icon pair.
		case "Marshmallows":
			if(PlayerPrefs.GetInt("MarshmallowsUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Marshmallows";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("MarshmallowsUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Tray differs from the coin items only in which icon pair it shows.
		case "Tray":
			if(PlayerPrefs.GetInt("TrayUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Tray";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				// Example: with TrayUpgrade at 0, CoinImage, Shake and Burner are switched off and
				// Tray on, so both values appear next to a tray icon. With TrayUpgrade at 1, none
				// of these lines run and FullUpgraded is shown instead.
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				// Tray's price is read from the same PriceTag/Price path as every other item, so
				// the item layout must match even though its icons differ.
				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("TrayUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Donuts shows the Burner icon pair in place of coins.
		case "Donuts":
			if(PlayerPrefs.GetInt("DonutsUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Donuts";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				// Only the Burner pair is enabled here; the other three pairs were switched off
				// just above.
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (true);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("DonutsUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Blender shows the Shake icon pair.
		case "Blender":
			if(PlayerPrefs.GetInt("BlenderUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Blender";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (false);
				// This is the only case that turns the Shake icons on; the item named "Shake"
				// below shows coins instead.
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("BlenderUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Despite the shared name, the "Shake" item shows the coin icon pair, not the Shake icons.
		case "Shake":
			if(PlayerPrefs.GetInt("ShakeUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Shake";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("ShakeUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// Churo uses the coin icon pair and the "ChuroUpgrade" key.
		case "Churo":
			if(PlayerPrefs.GetInt("ChuroUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Churo";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;

				Debug.Log (item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text);
				Debug.Log (itemPrice.text);
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;

			}else if(PlayerPrefs.GetInt("ChuroUpgrade") == 1){
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		// DonutsPrice reads "DonutsPriceUpgrade", a key separate from "DonutsUpgrade", so the two
		// items track their fully upgraded state independently. It uses the coin icon pair.
		case "DonutsPrice":
			if(PlayerPrefs.GetInt("DonutsPriceUpgrade")==0){
				upgradeDialog.transform.Find("Panel").transform.Find("Tag").gameObject.GetComponent<UnityEngine.UI.Text>().text = "DonutsPrice";
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("BeforeValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text = item.transform.Find("AfterValue").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("CoinImage").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Shake").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Tray").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("BeforeValue").transform.Find ("Burner").gameObject.SetActive (false);
				upgradeDialog.transform.Find("Panel").transform.Find("AfterValue").transform.Find ("Burner").gameObject.SetActive (false);

				upgradeDialog.transform.Find("Panel").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text =  item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
				// Unlike the other cases, nothing is logged here before itemPrice is overwritten.
				itemPrice.text = item.transform.Find("PriceTag").transform.Find("Price").gameObject.GetComponent<UnityEngine.UI.Text>().text;
			}else if(PlayerPrefs.GetInt("DonutsPriceUpgrade") == 1){
				// Same fully upgraded view as the other cases; a value other than 0 or 1 leaves
				// the dialog as the last call set it.
				upgradeDialog.transform.Find("FullUpgraded").gameObject.SetActive (true);
				upgradeDialog.transform.Find("Panel").gameObject.SetActive (false);
			}
			break;
		}
		// Resetting first puts the tween back at its start position, so the slide-in plays again
		// on every tap instead of continuing from where the previous play ended.
		upgradeDialog.GetComponent<TweenPosition> ().ResetToBeginning ();
		// This runs last, after all text and icons are set, so the dialog animates in already
		// showing the new content. It also runs when no case matched.
		upgradeDialog.GetComponent<TweenPosition> ().PlayForward ();
	}
}
