/*
 * Opens a screen by loading the scene named after its GameState.
 */
using UnityEngine.SceneManagement;

public class MenuManager : Singleton<MenuManager>
{
    public void PushMenu(GameManager.GameState state)
    {
        SceneManager.LoadScene(state.ToString());
    }
}
