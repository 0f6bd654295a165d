// Stand-in for the Invector third-person controller asset (namespaces Invector and
// Invector.CharacterController): only the members the game's scripts read.
using UnityEngine;

namespace Invector
{
    public class v_AIController : MonoBehaviour
    {
        // The AI's health.
        public float heal;
    }
}

namespace Invector.CharacterController
{
    public class vThirdPersonController : MonoBehaviour
    {
    }
}
