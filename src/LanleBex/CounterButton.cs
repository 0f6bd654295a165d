/*
 * An empty MonoBehaviour that adds no fields, methods or messages.
 */
using UnityEngine;
namespace LanleBex
{
    public class CounterButton : MonoBehaviour
    {
    }
}
