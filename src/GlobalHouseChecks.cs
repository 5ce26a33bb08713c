/*
 * Holds isWindowClosed, which the tests expect true once the window closes.
 */
using UnityEngine;

public class GlobalHouseChecks : MonoBehaviour
{
    public bool isWindowClosed;
}
