/*
 * Game state kept across scenes: the level being played, the picked level button, the busy
 * customer windows and what the chef holds in each hand.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public enum GameState
    {
        MainMenuScene,
        SelectionScene
    }

    public int currentLevel;
    public int recipeType;
    public int rateUsCount;
    public bool middleWindowEngaged;
    public bool rightWindowEngaged;
    public bool leftWindowEngaged;
    public GameObject selectedLevel;
    public Food rightHandFood = new Food();
    public Food leftHandFood = new Food();

    void Start()
    {
        // On a first run level one is open.
        if (!PlayerPrefs.HasKey("UNLOCKED_LEVELS"))
        {
            PlayerPrefs.SetInt("UNLOCKED_LEVELS", 1);
            PlayerPrefs.Save();
        }
    }
}
