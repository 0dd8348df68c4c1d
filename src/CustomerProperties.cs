/*
 * Builds a customer's random order from the current level: levels 1 to 2 ask for one item, 3 to 5
 * for two, and 6 to 10 for three. Each slot's parent object holds the candidate items as children.
 * The chosen child is activated and stored in its Selected field, and its ItemName value is added
 * to recipeValue. The item count is also written to GameManager's recipeType.
 */
using UnityEngine;

public class CustomerProperties : MonoBehaviour
{
    [Header("RecipeMaking")]
    [Space(10)]
    public GameObject typeOne_FirstItem;
    public GameObject typeOne_FirstItemMatchedTick;

    public GameObject typeTwo_FirstItem;
    public GameObject typeTwo_FirstItemMatchedTick;

    public GameObject typeTwo_SecondItem;
    public GameObject typeTwo_SecondItemMatchedTick;

    public GameObject typeThree_FirstItem;
    public GameObject typeThree_FirstItemMatchedTick;
    
    public GameObject typeThree_SecondItem;
    public GameObject typeThree_SecondItemMatchedTick;

    public GameObject typeThree_ThirdItem;
    public GameObject typeThree_ThirdItemMatchedTick;

    [Header("RecipeGameObjects")]
    [Space(10)]
    public GameObject typeOne_FirstItemSelected;

    public GameObject typeTwo_FirstItemSelected;
    public GameObject typeTwo_SecondItemSelected;

    public GameObject typeThree_FirstItemSelected;
    public GameObject typeThree_SecondItemSelected;
    public GameObject typeThree_ThirdItemSelected;

    /// <summary>
    /// Sum of the ItemName values of the items in the current order.
    /// </summary>
    public int recipeValue;

    [Header("RecipeTypeCount")]
    [Space(10)]
    public int recipeTypeTwoCount;
    public int recipeTypeThreeCount;

    /// <summary>
    /// The counters start at zero each time the customer starts, whatever values the inspector
    /// holds.
    /// </summary>
    void Start()
    {
        recipeTypeTwoCount = 0;
        recipeTypeThreeCount = 0;
    }

    /// <summary>
    /// Outside levels 1 to 10 nothing is picked, and recipeValue and recipeType keep their previous
    /// values.
    /// </summary>
    public void GenerateRandomRecipe()
    {
        Debug.Log("level " + Singleton<GameManager>.Instance.currentLevel);
        if (Singleton<GameManager>.Instance.currentLevel >= 1 && Singleton<GameManager>.Instance.currentLevel <= 2)
        {
            // Random.Range with ints excludes the maximum, so this picks child 0 to 4, and the
            // parent needs at least five children.
            int value = Random.Range(0, 5);//First Item
            typeOne_FirstItem.transform.GetChild(value).gameObject.SetActive(true);
            typeOne_FirstItemSelected = typeOne_FirstItem.transform.GetChild(value).gameObject;
            recipeValue = typeOne_FirstItem.transform.GetChild(value).gameObject.GetComponent<ItemName>().value;
            Debug.Log("Recipe value is :" + recipeValue);
            Singleton<GameManager>.Instance.recipeType = 1;
        }
        else if (Singleton<GameManager>.Instance.currentLevel >= 3 && Singleton<GameManager>.Instance.currentLevel <= 5)
        {
            // Each slot is drawn independently, so both items may share an index. For example,
            // picks worth 3 and 5 give recipeValue 8 and recipeType 2.
            int value2First = Random.Range(0, 5);//First Item
            typeTwo_FirstItem.transform.GetChild(value2First).gameObject.SetActive(true);
            typeTwo_FirstItemSelected = typeTwo_FirstItem.transform.GetChild(value2First).gameObject;
            // Assignment rather than addition discards the value from any earlier order before the
            // second item is added.
            recipeValue = typeTwo_FirstItem.transform.GetChild(value2First).gameObject.GetComponent<ItemName>().value;
            
            int value2Second = Random.Range(0, 5);
            typeTwo_SecondItem.transform.GetChild(value2Second).gameObject.SetActive(true);
            typeTwo_SecondItemSelected = typeTwo_SecondItem.transform.GetChild(value2Second).gameObject;
            recipeValue += typeTwo_SecondItem.transform.GetChild(value2Second).gameObject.GetComponent<ItemName>().value;

            Debug.Log("Recipe value is :" + recipeValue);
            Singleton<GameManager>.Instance.recipeType = 2;
        }
        else if (Singleton<GameManager>.Instance.currentLevel >= 6 && Singleton<GameManager>.Instance.currentLevel <= 10)
        {
            // Three-item orders draw from seven children per slot, indexes 0 to 6.
            int value3First = Random.Range(0, 7);//First Item
            typeThree_FirstItem.transform.GetChild(value3First).gameObject.SetActive(true);
            typeThree_FirstItemSelected = typeThree_FirstItem.transform.GetChild(value3First).gameObject;
            recipeValue = typeThree_FirstItem.transform.GetChild(value3First).gameObject.GetComponent<ItemName>().value;

            int value3Second = Random.Range(0, 7);
            typeThree_SecondItem.transform.GetChild(value3Second).gameObject.SetActive(true);
            typeThree_SecondItemSelected = typeThree_SecondItem.transform.GetChild(value3Second).gameObject;
            recipeValue += typeThree_SecondItem.transform.GetChild(value3Second).gameObject.GetComponent<ItemName>().value;

            int value3Third = Random.Range(0, 7);
            typeThree_ThirdItem.transform.GetChild(value3Third).gameObject.SetActive(true);
            typeThree_ThirdItemSelected = typeThree_ThirdItem.transform.GetChild(value3Third).gameObject;
            // The third value completes the sum, so recipeValue ends as the total of all three
            // picks.
            recipeValue += typeThree_ThirdItem.transform.GetChild(value3Third).gameObject.GetComponent<ItemName>().value;

            Debug.Log("Recipe value is :" + recipeValue);
            Singleton<GameManager>.Instance.recipeType = 3;
        }
    }
}   
