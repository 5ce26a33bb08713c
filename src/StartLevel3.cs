/*
 * Runs a timed stage transition driven by chained Invoke calls. Level3Intro shows a blackout with
 * intro text, plays a sound and turns the player controller off. Five seconds later,
 * StopLevel3Intro moves the player and camera to their basement markers, swaps the lights and
 * starts the music. Two text lines then appear in turn, and HideLines returns control about twelve
 * seconds after the intro began.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SUPERCharacter;

public class StartLevel3 : MonoBehaviour
{
    /// <summary>
    /// This is turned off for the whole sequence and turned back on only in HideLines.
    /// </summary>
    public SUPERCharacterAIO playerController;
    [SerializeField] private GameObject Player;
    [SerializeField] private GameObject playerMainCamera;
    [SerializeField] private GameObject playerBasementStartPosition;
    [SerializeField] private GameObject cameraBasementStartPosition;
    public Rigidbody playerRigidbody;
    [SerializeField] private AudioSource situationStartSound;
    [SerializeField] private GameObject canvasBlackout;
    [SerializeField] private GameObject situation3Text;
    [SerializeField] private GameObject wellDone2Prompt;
    [SerializeField] private GameObject goToBedText;
    [SerializeField] private GameObject bonusFlashingText;
    [SerializeField] private Level2BedChecks level2BedChecks; 
    [SerializeField] private GameObject huhWhereAmIText;
    [SerializeField] private GameObject howDidIGetHereText;
    [SerializeField] private GameObject basementLight;
    [SerializeField] private GameObject normallyOnLights;
    [SerializeField] private GameObject bedRoomLight;
    [SerializeField] private GameObject dimLights;
    public AudioSource basementMusic;

    /// <summary>
    /// This public entry point starts the sequence. Calling it again while the sequence is running
    /// would schedule a second, overlapping chain of Invokes.
    /// </summary>
    public void Level3Intro()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        wellDone2Prompt.SetActive(false);
        canvasBlackout.SetActive(true);
        situation3Text.SetActive(true);
        situationStartSound.Play();
        // Clears the bed flag on Level2BedChecks so that it reads false when this stage begins.
        level2BedChecks.gotInBed = false;
        // Keeps the player from moving during the blackout and the teleport.
        playerController.enabled = false;
        playerRigidbody.constraints = RigidbodyConstraints.None;
        // This second assignment replaces the first, which leaves only rotation frozen and
        // position free.
        playerRigidbody.constraints = RigidbodyConstraints.FreezeRotation;
        // Invoke takes the method name as a string, so renaming StopLevel3Intro would silently
        // break the chain.
        Invoke("StopLevel3Intro", 5f);
    }

    private void StopLevel3Intro()
    {
        // The player and the camera are each copied from their own marker, so both markers must be
        // assigned.
        Player.transform.position = playerBasementStartPosition.transform.position;
        Player.transform.rotation = playerBasementStartPosition.transform.rotation;
        playerMainCamera.transform.position = cameraBasementStartPosition.transform.position;
        playerMainCamera.transform.rotation = cameraBasementStartPosition.transform.rotation;
        basementLight.SetActive(true);
        // The UI changes below still run first, because Invoke fires on a later frame.
        Invoke("Level3Line1", 1f);
        goToBedText.SetActive(true);
        bonusFlashingText.SetActive(true);
        canvasBlackout.SetActive(false);
        situation3Text.SetActive(false);
        situationStartSound.Stop();
        normallyOnLights.SetActive(false);
        bedRoomLight.SetActive(false);
        dimLights.SetActive(true);
        basementMusic.Play();
    }
    private void Level3Line1()
    {
        huhWhereAmIText.SetActive(true);
        // Each line stays three seconds: Line1 shows at 1s, Line2 at 4s and HideLines runs at 7s
        // after StopLevel3Intro.
        Invoke("Level3Line2", 3f);
    }

    private void Level3Line2()
    {
        huhWhereAmIText.SetActive(false);
        howDidIGetHereText.SetActive(true);
        Invoke("HideLines", 3f);
    }

    private void HideLines()
    {
        howDidIGetHereText.SetActive(false);
        playerController.enabled = true;
    }
}
