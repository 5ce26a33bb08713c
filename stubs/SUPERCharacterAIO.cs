// Stand-in for the outside first-person character controller, which the game only switches off and on.
using UnityEngine;

namespace SUPERCharacter
{
    public class SUPERCharacterAIO : MonoBehaviour
    {
    }
}
