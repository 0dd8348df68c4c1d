/*
 * Sets up one level-select button whose GameObject name is its level number. It shows earned
 * stars, enables the button for levels up to the highest unlocked one, and marks the newest level
 * with a particle and a one-time scale tween. All state is kept in PlayerPrefs under keys built
 * from that name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelPropertiesBurgerScene : MonoBehaviour {
	public GameObject starOne,starTwo,starThree;
	int totalStars;
	public GameObject particle;
	public int levelNumber;
	
	public int totalCustomersInLevel;

    void Start () {
        if (!PlayerPrefs.HasKey (gameObject.name +"STARS"))
        {
            PlayerPrefs.SetInt(gameObject.name + "STARS", 0);
        } else {
            totalStars = PlayerPrefs.GetInt (gameObject.name + "STARS");
            // Stars light cumulatively, and any value other than 1 to 3 leaves them as placed in
            // the scene.
            if (totalStars == 3) {
                starOne.SetActive (true);
                starTwo.SetActive (true);
                starThree.SetActive (true);
            }
			else if(totalStars == 2)
			{
				starOne.SetActive (true);
                starTwo.SetActive (true);
			}
			else if(totalStars == 1)
			{
				starOne.SetActive (true);
			}
        }
		
		if (!PlayerPrefs.HasKey (gameObject.name +"Unlock_Level"))
        {
            PlayerPrefs.SetInt (gameObject.name + "Unlock_Level", 0);
			Debug.Log ("NOT HAS KEY CREATING.....");
			Debug.Log (gameObject.name +"Unlock_Level");
        } 
        else if (PlayerPrefs.GetInt ("UNLOCKED_LEVELS") == int.Parse (gameObject.name) && PlayerPrefs.GetInt (gameObject.name +"Unlock_Level") == 0) {
			Debug.Log ("CREATED HAS KEY");
			Debug.Log (gameObject.name +"Unlock_Level");
			PlayerPrefs.SetInt (gameObject.name + "Unlock_Level", 1);
			gameObject.GetComponent<TweenScale>().ResetToBeginning();
			gameObject.GetComponent<TweenScale>().PlayForward();
			PlayerPrefs.Save ();
        }
		int unlockedLevels = PlayerPrefs.GetInt ("UNLOCKED_LEVELS");
		Debug.Log (PlayerPrefs.GetInt ("UNLOCKED_LEVELS"));
		// The name must parse as an integer. With 3 levels unlocked, buttons 1 to 3 become
		// interactable and only button 3 gets the particle.
		if (int.Parse (gameObject.name) <= PlayerPrefs.GetInt ("UNLOCKED_LEVELS")) {
			GetComponent<Button> ().interactable = true;
		}
		if (gameObject.name == unlockedLevels.ToString ()) {
            particle.SetActive (true);
        } else {
            particle.SetActive (false);
        }
        PlayerPrefs.Save();
    }
}
