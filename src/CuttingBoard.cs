/*
 * A cutting table: ID indexes Gameplay.cuttingTables; food is what lies on it.
 */
using UnityEngine;

public class CuttingBoard : MonoBehaviour
{
    public bool isCutterFree = true;
    public int ID;
    public int Chef_Index;
    public Sprite sprite;
    public string Type;
    public Food food;
}
