/*
 * Forwards a WellDone2PopUp call to WellDone2PopUpDelay on the assigned Level2BedChecks.
 */
using UnityEngine;

public class WellDone2 : MonoBehaviour
{
    public Level2BedChecks Level2BedChecks;
    public void WellDone2PopUp()
    {
        Level2BedChecks.WellDone2PopUpDelay();
    }
}
