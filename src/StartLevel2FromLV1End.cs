/*
 * LoadLevel2Intro loads scene "Situation2Start", the same scene that RetryLevel2 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartLevel2FromLV1End : MonoBehaviour
{
    
    public void LoadLevel2Intro()
    {
        SceneManager.LoadScene("Situation2Start");
    }
}
