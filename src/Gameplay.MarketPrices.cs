/*
 * Decides, for each of the ten market items, whether it can be bought and styles its UI to match,
 * using a saved purchase flag and the saved coin total. Each item repeats one pattern on a child
 * of Market named after it: an unbought item's Price label is parsed and compared with the
 * TotalCoins preference. Affordable items get an active button and a white price tag; the rest get
 * a disabled button and a gray tag. Bought items only have their price tag hidden. Because state
 * is read fresh on every call, the method can be re-run whenever coins or purchases change, and
 * the result reflects the values stored at that moment.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Gameplay : BaseMenu {
/// <summary>
/// Only the TotalCoins preference is compared here; the on-screen totalCoinsText that TapCustomer
/// raises is not read. Each item needs a child of Market with a Button, plus PriceTag/Coinimage and
/// PriceTag/Price below it. Transform.Find returns null for a missing child, and the next member
/// access then throws, which stops the remaining items from being updated.
/// </summary>
public void PriceCheckAndDim () {

    // Strawberry
    if (PlayerPrefs.GetInt("StrawberryUpgrade") == 0) {
        // The price comes from the Price label's text, so that label must hold a plain integer;
        // int.Parse throws on anything else. The test is strict greater-than, so an exact match is
        // affordable: price 150 with 150 coins enables the button, with 149 coins it is dimmed.
        if (int.Parse(Market.transform.Find("Strawberry").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            // An unaffordable item keeps its GameObject active and only stops responding to taps.
            // Its tag, coin icon and price text are all tinted gray so the whole label reads as
            // unavailable.
            Market.transform.Find("Strawberry").gameObject.GetComponent<Button>().interactable = false;
            // The tag background, coin icon and price text are each tinted separately, so all
            // three must carry the expected Image or Text component.
            Market.transform.Find("Strawberry").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Strawberry").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Strawberry").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            // The affordable branch writes interactable and all three colors back explicitly. This
            // undoes an earlier dimming after coins rise, because nothing else restores them.
            Market.transform.Find("Strawberry").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Strawberry").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Strawberry").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Strawberry").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        // A nonzero upgrade flag counts as bought, and PlayerPrefs.GetInt returns 0 for a missing
        // key, so an item is unbought until its flag is set. Here only the price tag is hidden;
        // the Button's interactable state is left as the last branch set it.
        Market.transform.Find("Strawberry").Find("PriceTag").gameObject.SetActive(false);
    }

    // Chocolate
    if (PlayerPrefs.GetInt("ChocolateUpgrade") == 0) {
        // Chocolate uses the same price-versus-TotalCoins rule, keyed by the ChocolateUpgrade
        // flag.
        if (int.Parse(Market.transform.Find("Chocolate").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Chocolate").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Chocolate").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Chocolate").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Chocolate").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Chocolate").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Chocolate").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Chocolate").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Chocolate").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        // Hiding the tag with SetActive(false) is never reversed in this method, so a purchase
        // flag later reset to 0 would recolor a tag that stays invisible.
        Market.transform.Find("Chocolate").Find("PriceTag").gameObject.SetActive(false);
    }

    // Sprinkles
    if (PlayerPrefs.GetInt("SprinklesUpgrade") == 0) {
        // Sprinkles follows the same rule; its Price text must parse as an integer or the method
        // stops before Marshmallows and later items.
        if (int.Parse(Market.transform.Find("Sprinkles").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Sprinkles").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Sprinkles").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Sprinkles").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Sprinkles").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Sprinkles").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Sprinkles").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Sprinkles").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Sprinkles").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        // A bought Sprinkles item only loses its price tag; the colors set on earlier calls stay
        // on the hidden children.
        Market.transform.Find("Sprinkles").Find("PriceTag").gameObject.SetActive(false);
    }

    // Marshmallows
    if (PlayerPrefs.GetInt("MarshmallowsUpgrade") == 0) {
        // Marshmallows is checked against the MarshmallowsUpgrade flag. With 0 coins, which is the
        // GetInt default for a missing TotalCoins key, any positive price dims it.
        if (int.Parse(Market.transform.Find("Marshmallows").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Marshmallows").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Marshmallows").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Marshmallows").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Marshmallows").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Marshmallows").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Marshmallows").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Marshmallows").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Marshmallows").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        Market.transform.Find("Marshmallows").Find("PriceTag").gameObject.SetActive(false);
    }

    // Tray
    if (PlayerPrefs.GetInt("TrayUpgrade") == 0) {
        // Tray uses the TrayUpgrade flag. Items are handled independently, so buying one never
        // changes another's state within the same call.
        if (int.Parse(Market.transform.Find("Tray").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Tray").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Tray").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Tray").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Tray").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Tray").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Tray").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Tray").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Tray").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        // A bought Tray only has its tag hidden, matching the other items.
        Market.transform.Find("Tray").Find("PriceTag").gameObject.SetActive(false);
    }

    // Donuts
    if (PlayerPrefs.GetInt("DonutsUpgrade") == 0) {
        // Donuts reads the DonutsUpgrade flag. DonutsPrice, further down, is a separate item with
        // its own flag, child object and price.
        if (int.Parse(Market.transform.Find("Donuts").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Donuts").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Donuts").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Donuts").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Donuts").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Donuts").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Donuts").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Donuts").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Donuts").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        Market.transform.Find("Donuts").Find("PriceTag").gameObject.SetActive(false);
    }

    // Blender
    if (PlayerPrefs.GetInt("BlenderUpgrade") == 0) {
        // Blender is compared the same way; a price of 0 is always affordable, since 0 is never
        // greater than a coin total of 0 or more.
        if (int.Parse(Market.transform.Find("Blender").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Blender").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Blender").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Blender").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Blender").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Blender").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Blender").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Blender").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Blender").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        Market.transform.Find("Blender").Find("PriceTag").gameObject.SetActive(false);
    }

    // Shake
    if (PlayerPrefs.GetInt("ShakeUpgrade") == 0) {
        // Shake follows the identical dim-or-enable rule.
        if (int.Parse(Market.transform.Find("Shake").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Shake").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Shake").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Shake").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Shake").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Shake").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Shake").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Shake").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Shake").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        Market.transform.Find("Shake").Find("PriceTag").gameObject.SetActive(false);
    }

    // Churo
    if (PlayerPrefs.GetInt("ChuroUpgrade") == 0) {
        // Churo is found under the child name "Churo" and the flag key "ChuroUpgrade", so both
        // spellings must match the scene and the saved keys exactly.
        if (int.Parse(Market.transform.Find("Churo").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("Churo").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("Churo").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Churo").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("Churo").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("Churo").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("Churo").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Churo").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("Churo").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        Market.transform.Find("Churo").Find("PriceTag").gameObject.SetActive(false);
    }

    // Donut Price
    if (PlayerPrefs.GetInt("DonutsPriceUpgrade") == 0) {
        // The flag key here is DonutsPriceUpgrade while the child is named DonutsPrice; both
        // strings must match their sources exactly for this item to be styled.
        if (int.Parse(Market.transform.Find("DonutsPrice").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().text) > PlayerPrefs.GetInt("TotalCoins")) {
            Market.transform.Find("DonutsPrice").gameObject.GetComponent<Button>().interactable = false;
            Market.transform.Find("DonutsPrice").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("DonutsPrice").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.gray;
            Market.transform.Find("DonutsPrice").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.gray;
        } else {
            Market.transform.Find("DonutsPrice").gameObject.GetComponent<Button>().interactable = true;
            Market.transform.Find("DonutsPrice").Find("PriceTag").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("DonutsPrice").Find("PriceTag").Find("Coinimage").gameObject.GetComponent<Image>().color = Color.white;
            Market.transform.Find("DonutsPrice").Find("PriceTag").Find("Price").gameObject.GetComponent<Text>().color = Color.white;
        }
    } else {
        // This is the last item. Ten items are handled in all, in a fixed order, and each call
        // updates every one of them unless a lookup or parse throws part way through.
        Market.transform.Find("DonutsPrice").Find("PriceTag").gameObject.SetActive(false);
    }
}


}
