/*
 * Drives the game's scripts through the engine model in stubs and asserts scenes, cursor state and
 * house parts after each step. xUnit builds a new JobTests for each test, so each gets a fresh
 * House, while the constructor resets the static keys, scene and cursor. Time.time is never reset,
 * so every delay is measured with Advance from wherever time stands. Click and IntroScreen cover
 * the buttons and intro screens; the other tests walk the window, the pop-up and the level 3 intro
 * through their timings.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private readonly House house = new House();

    public JobTests()
    {
        Input.heldKeys.Clear();
        // An empty scene lets IntroScreen see that nothing loaded before 5 s.
        SceneManager.LoadScene("");
        Cursor.visible = true;
    }

    private static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Calls the handler on a new component and returns the scene it leaves active.
    /// </summary>
    private static string Click<T>(Action<T> click) where T : Component, new()
    {
        click(new GameObject().AddComponent<T>());
        return Scene;
    }

    /// <summary>
    /// The intro scene is not loaded first, so the scene stays "" until the level loads between 4.5
    /// s and 5 s.
    /// </summary>
    private static void IntroScreen<T>(string level) where T : MonoBehaviour, new()
    {
        new GameObject().AddComponent<T>().gameObject.SendMessage("Start");
        Assert.Equal((false, CursorLockMode.Locked), (Cursor.visible, Cursor.lockState));
        Time.Advance(4.5f);
        Assert.Equal("", Scene);
        Time.Advance(0.5f);
        Assert.Equal(level, Scene);
    }

    [Fact] public void Level1Intro() => IntroScreen<StartLevel1>("Level1");

    [Fact] public void Level2Intro() => IntroScreen<StartLevel2>("Level2");

    [Fact] public void Level1EndNext() => Assert.Equal("Situation2Start", Click<StartLevel2FromLV1End>(b => b.LoadLevel2Intro()));

    [Fact] public void RestartLevel1() => Assert.Equal("Situation1Start", Click<RestartLevel1>(b => b.LoadLevel1()));

    [Fact] public void RetryLevel2() => Assert.Equal("Situation2Start", Click<RetryLevel2>(b => b.LoadLevel2()));

    [Fact]
    public void Quit()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Click<QuitButton>(b => b.QuitGame());
        Assert.True(quit);
    }

    private void Player(string trigger) => house.window.SendMessage(trigger, house.playerCollider);

    /// <summary>
    /// One frame with E held; keys are not removed between frames.
    /// </summary>
    private void FrameHoldingE()
    {
        Input.heldKeys.Add(KeyCode.E);
        house.window.SendMessage("Update");
    }

    [Fact]
    public void PlayerClosesTheWindowOnceWithE()
    {
        house.window.SendMessage("Start");
        FrameHoldingE();
        // A collider tagged "Box" must not bring up the prompt.
        house.window.SendMessage("OnTriggerEnter", new GameObject { tag = "Box" }.AddComponent<Collider>());
        FrameHoldingE();
        Assert.False(house.pressEToCloseWindowText.activeSelf);
        Player("OnTriggerEnter");
        // Leaving before E is pressed means E does nothing.
        Player("OnTriggerExit");
        FrameHoldingE();
        Assert.False(house.pressEToCloseWindowText.activeSelf || house.globalHouseChecks.isWindowClosed);
        Player("OnTriggerEnter");
        Assert.True(house.pressEToCloseWindowText.activeSelf);
        FrameHoldingE();
        Assert.True(house.windowCloseSound.isPlaying && house.anim.GetBool("Closed") && house.globalHouseChecks.isWindowClosed);
        Assert.False(house.pressEToCloseWindowText.activeSelf);
        // Stopped so the last check can show the sound is not played again.
        house.windowCloseSound.Stop();
        Player("OnTriggerExit");
        Player("OnTriggerEnter");
        FrameHoldingE();
        Assert.False(house.pressEToCloseWindowText.activeSelf || house.windowCloseSound.isPlaying);
    }

    [Fact]
    public void WellDonePopUpAfterItsDelay()
    {
        // Hidden first so the pop-up's turning it on can be seen.
        Cursor.visible = false;
        house.wellDone2.WellDone2PopUp();
        // 1.5 s + 0.5 s reaches the 2 s Invoke delay.
        Time.Advance(1.5f);
        Assert.False(house.wellDone2Prompt.activeSelf || Cursor.visible);
        Time.Advance(0.5f);
        Assert.Equal((true, true, CursorLockMode.None), (house.wellDone2Prompt.activeSelf, Cursor.visible, Cursor.lockState));
    }

    private static (Vector3, Quaternion) Place(GameObject part) => (part.transform.position, part.transform.rotation);

    [Fact]
    public void Level3IntroMovesThePlayerToTheBasement()
    {
        // Set so the test can see Level3Intro clear it.
        house.level2BedChecks.gotInBed = true;
        house.startLevel3.Level3Intro();
        Assert.Equal((true, false, false, RigidbodyConstraints.FreezeRotation),
            (house.canvasBlackout.activeSelf, house.level2BedChecks.gotInBed, house.playerController.enabled, house.playerRigidbody.constraints));
        Time.Advance(4.5f);
        Assert.Equal(new Vector3(), house.Player.transform.position);
        Time.Advance(0.5f);
        Assert.Equal(Place(house.playerBasementStartPosition), Place(house.Player));
        Assert.Equal(Place(house.cameraBasementStartPosition), Place(house.playerMainCamera));
        Assert.True(house.basementLight.activeSelf && house.basementMusic.isPlaying && !house.canvasBlackout.activeSelf);
        // Times from the call: first line at 6 s, second line with the controller off at 11.5 s,
        // controller back and the line hidden at 12 s.
        Time.Advance(1f);
        Assert.True(house.huhWhereAmIText.activeSelf);
        Time.Advance(5.5f);
        Assert.True(house.howDidIGetHereText.activeSelf && !house.playerController.enabled);
        Time.Advance(0.5f);
        Assert.True(house.playerController.enabled && !house.howDidIGetHereText.activeSelf);
    }
}
