/*
 * One customer window's order: recipeName for one item, recipeName1-2 for two, recipeName3-5 for
 * three (a served item's name is cleared); CustomerID is 1 (middle), 2 (right) or 3 (left).
 */
using UnityEngine;

public class CustomerRecipe : MonoBehaviour
{
    public string recipeName;
    public string recipeName1;
    public string recipeName2;
    public string recipeName3;
    public string recipeName4;
    public string recipeName5;
    public int value;
    public int recipeTwoCounter;
    public int recipeThreeCounter;
    public int CustomerID;

    /// <summary>
    /// The order box whose items are ticked: RecipeBox/3 while a three-item order is shown, else
    /// RecipeBox/2.
    /// </summary>
    public GameObject typeTwo
    {
        get
        {
            Transform box = transform.Find("RecipeBox");
            return box.Find(box.Find("3").gameObject.activeSelf ? "3" : "2").gameObject;
        }
    }
}
