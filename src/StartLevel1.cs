/*
 * At scene start, hides and locks the cursor, then loads "Level1" five seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartLevel1 : MonoBehaviour
{
    private void Start()
    {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
            // The string must match the method name exactly.
            Invoke("LoadLevel1", 5f);
    }
    private void LoadLevel1() 
    {
        SceneManager.LoadScene("Level1");
    } 
}
