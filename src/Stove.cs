/*
 * A stove: stoveCookID indexes Gameplay.stoves (0-3 cookers, 4-5 karahis, 6-7 tawas); Status is
 * "", "cooked" or "burned" for the food with recipeName and ID on it.
 */
using UnityEngine;

public class Stove : MonoBehaviour
{
    public bool isStoveFree = true;
    public string Status = "";
    public string recipeName;
    public int ID;
    public int stoveCookID;
    public int Chef_Index;
}
