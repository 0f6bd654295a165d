/*
 * An empty MonoBehaviour: attaching it changes no behaviour.
 */
using UnityEngine;
namespace LanleBex
{
    public class VendorItemPrefab : MonoBehaviour
    {
    }
}
