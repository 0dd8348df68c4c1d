/*
 * A food button's data, also made with new Food() for what the chef holds. Type is "raw",
 * "minced" or "cooked"; Terminal is where raw food goes first ("cutter", "mixing" or "direct" to a
 * stove); Stove is "cooker", "karahi" or "tawa". ID indexes Gameplay.cookedSprites, ID_Cutter the
 * SpriteAnimation played on a cutting or mixing table or a karahi, TawaAnimationID the one on a
 * tawa, and Chef_Index the chef shown.
 */
using UnityEngine;

public class Food : MonoBehaviour
{
    public string recipeName;
    public string Type;
    public string Terminal;
    public string Stove;
    public Sprite sprite;
    public int ID;
    public int ID_Cutter;
    public int TawaAnimationID;
    public int Chef_Index;

    public void CopyHand(Food hand)
    {
        hand.recipeName = recipeName;
        hand.Type = Type;
        hand.Terminal = Terminal;
        hand.Stove = Stove;
        hand.sprite = sprite;
        hand.ID = ID;
        hand.ID_Cutter = ID_Cutter;
        hand.TawaAnimationID = TawaAnimationID;
        hand.Chef_Index = Chef_Index;
    }
}
