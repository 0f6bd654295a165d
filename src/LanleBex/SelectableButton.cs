/*
 * An empty MonoBehaviour with no state or methods of its own.
 */
using UnityEngine;
namespace LanleBex
{
    public class SelectableButton : MonoBehaviour
    {
    }
}
