/*
 * An empty MonoBehaviour whose body declares nothing at all.
 */
using UnityEngine;
namespace LanleBex
{
    public class OptionButton : MonoBehaviour
    {
    }
}
