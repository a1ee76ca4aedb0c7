/*
 * Stores the entered name and a flag of 1 in PlayerPrefs, then loads the main_level scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GetTheName : MonoBehaviour
{
    public void GetInput(string name)
    {
        Debug.Log(name);
        PlayerPrefs.SetString("Name", name);
        PlayerPrefs.SetInt("WeHaveTheName", 1);

        SceneManager.LoadScene("main_level");
    }

}
