using UnityEngine;

public class Level2BedChecks : MonoBehaviour
{
    public bool gotInBed;
    [SerializeField] private GameObject wellDone2Prompt;

    public void WellDone2PopUpDelay()
    {
        // Invoke finds the method by name; the name string must match ShowWellDone2Prompt.
        Invoke("ShowWellDone2Prompt", 2f);
    }

    private void ShowWellDone2Prompt()
    {
        wellDone2Prompt.SetActive(true);
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
    }
}
