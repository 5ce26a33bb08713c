// The level 2 house as its scene holds it, each part named as the inspector fields that take it.
using System.Linq;
using SUPERCharacter;
using UnityEngine;

/// <summary>
/// Builds its parts in the constructor, then hands them to the scripts through Inspector.Fill, as a
/// loaded scene would.
/// </summary>
public class House
{
    public GameObject window, pressEToCloseWindowText, wellDone2Prompt, Player, playerMainCamera;
    public GameObject playerBasementStartPosition, cameraBasementStartPosition, canvasBlackout, situation3Text;
    public GameObject goToBedText, bonusFlashingText, huhWhereAmIText, howDidIGetHereText, basementLight;
    public GameObject normallyOnLights, bedRoomLight, dimLights;
    public GlobalHouseChecks globalHouseChecks;
    public Level2BedChecks level2BedChecks;
    public WellDone2 wellDone2;
    public StartLevel3 startLevel3;
    public Animator anim;
    public AudioSource windowCloseSound, situationStartSound, basementMusic;
    public SUPERCharacterAIO playerController;
    public Rigidbody playerRigidbody;
    public Collider playerCollider;

    public House()
    {
        // Reflection gives every public GameObject field its own new object; fields of other types
        // stay null until they are set below.
        foreach (var part in GetType().GetFields().Where(field => field.FieldType == typeof(GameObject)))
        {
            part.SetValue(this, new GameObject());
        }
        // These six start inactive so a test can see the scripts switch them on.
        foreach (GameObject hidden in new[] { pressEToCloseWindowText, wellDone2Prompt, canvasBlackout, huhWhereAmIText,
            howDidIGetHereText, basementLight })
        {
            hidden.SetActive(false);
        }
        // playerCollider reads its tag from Player, so triggers sent with it carry "Player",
        // unlike the tests' "Box" collider.
        Player.tag = "Player";
        playerController = Player.AddComponent<SUPERCharacterAIO>();
        playerRigidbody = Player.AddComponent<Rigidbody>();
        playerCollider = Player.AddComponent<Collider>();
        playerBasementStartPosition.transform.position = new Vector3(2f, -3f, 5f);
        cameraBasementStartPosition.transform.position = new Vector3(2f, -1f, 5f);
        // The chained assignment gives both marks the same rotation, half a turn about y (y = 1, w
        // = 0).
        playerBasementStartPosition.transform.rotation = cameraBasementStartPosition.transform.rotation = new Quaternion(0f, 1f, 0f, 0f);
        anim = window.AddComponent<Animator>();
        windowCloseSound = window.AddComponent<AudioSource>();
        globalHouseChecks = window.AddComponent<GlobalHouseChecks>();
        level2BedChecks = wellDone2Prompt.AddComponent<Level2BedChecks>();
        wellDone2 = wellDone2Prompt.AddComponent<WellDone2>();
        // WellDone2 is not passed to Inspector.Fill, so its link to the same Level2BedChecks is
        // set here.
        wellDone2.Level2BedChecks = level2BedChecks;
        startLevel3 = wellDone2Prompt.AddComponent<StartLevel3>();
        situationStartSound = canvasBlackout.AddComponent<AudioSource>();
        basementMusic = basementLight.AddComponent<AudioSource>();
        // Fill copies the fields' current values, so it runs after every part exists; run earlier,
        // the scripts would get nulls.
        Inspector.Fill(window.AddComponent<WindowScript>(), this);
        Inspector.Fill(level2BedChecks, this);
        Inspector.Fill(startLevel3, this);
    }
}
