/*
 * A mixing table: ID indexes Gameplay.placeTables; food is what lies on it.
 */
using UnityEngine;

public class MixingBoard : MonoBehaviour
{
    public bool isMixingTableFree = true;
    public int ID;
    public int Chef_Index;
    public Sprite sprite;
    public string Type;
    public Food food;
}
