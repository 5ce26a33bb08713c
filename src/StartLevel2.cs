/*
 * At scene start, hides and locks the cursor, then loads "Level2" five seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartLevel2 : MonoBehaviour
{
    private void Start()
    {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
            // The string must match the method name exactly.
            Invoke("LoadLevel2", 5f);
    }
    private void LoadLevel2() 
    {
        SceneManager.LoadScene("Level2");
    } 
}
