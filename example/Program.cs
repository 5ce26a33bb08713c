// The start: plays the engine's part for the game's scripts, printing each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

void Print(string step) => Console.WriteLine($"{step}: scene {SceneManager.GetActiveScene().name}, cursor {Cursor.visible} {Cursor.lockState}");

// Leaves the intro scene's name active, runs Start, then moves 5 s on; the tests expect the level
// to load at 5 s, so Print shows the level's scene.
void IntroScreen<T>(string scene) where T : MonoBehaviour, new()
{
    SceneManager.LoadScene(scene);
    new GameObject().AddComponent<T>().gameObject.SendMessage("Start");
    Time.Advance(5f);
    Print(scene + " +5 s");
}

IntroScreen<StartLevel1>("Situation1Start");
new GameObject().AddComponent<RestartLevel1>().LoadLevel1();
Print("Restart level 1");
new GameObject().AddComponent<StartLevel2FromLV1End>().LoadLevel2Intro();
Print("Level 1 end, next");
IntroScreen<StartLevel2>("Situation2Start");

House house = new House();
house.window.SendMessage("Start");
house.window.SendMessage("OnTriggerEnter", house.playerCollider);
Print($"At the window: prompt {house.pressEToCloseWindowText.activeSelf}");
// Nothing clears heldKeys here, so E stays held for the rest of the run.
Input.heldKeys.Add(KeyCode.E);
house.window.SendMessage("Update");
Print($"E held: Closed {house.anim.GetBool("Closed")}, isWindowClosed {house.globalHouseChecks.isWindowClosed}");
house.wellDone2.WellDone2PopUp();
Time.Advance(2f);
Print($"Well done pop-up {house.wellDone2Prompt.activeSelf}");
house.startLevel3.Level3Intro();
// Time advances after each print; by the tests' timings the player moves at 5 s, the first line
// shows by 6 s and the controller is back by 12 s.
for (int second = 0; second <= 12; second++, Time.Advance(1f))
{
    Print($"Level 3 intro +{second} s: player y {house.Player.transform.position.y}, lines "
        + $"{house.huhWhereAmIText.activeSelf} {house.howDidIGetHereText.activeSelf}, controller {house.playerController.enabled}");
}
new GameObject().AddComponent<RetryLevel2>().LoadLevel2();
Print("Retry level 2");
// Subscribed before QuitGame, since Quit only raises this event.
Application.quitting += () => Console.WriteLine("Quit: quitting event");
new GameObject().AddComponent<QuitButton>().QuitGame();
