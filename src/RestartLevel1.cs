/*
 * LoadLevel1 loads the scene "Situation1Start" and replaces the scene that is currently loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartLevel1 : MonoBehaviour
{
    public void LoadLevel1()
    {
        SceneManager.LoadScene("Situation1Start");
    }
}
