/*
 * LoadLevel2 loads the scene "Situation2Start" and replaces the scene that is currently loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RetryLevel2 : MonoBehaviour
{
    public void LoadLevel2()
    {
        SceneManager.LoadScene("Situation2Start");
    }
}
