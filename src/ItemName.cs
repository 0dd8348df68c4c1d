/*
 * Holds a recipe name and an integer value; Awake does nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class ItemName : MonoBehaviour
{

    public string recipeName;
    public int value;

    void Awake()
    {
   }
   

}
