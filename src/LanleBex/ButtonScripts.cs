/*
 * Declares callback signatures that pass the vendor slot or button raising an event to listeners.
 */
using UnityEngine;
namespace LanleBex
{
    public delegate void VendorSlotEvent(VendorItemPrefab item);
    public delegate void CounterButtonEvent(CounterButton item);
    public delegate void OptionButtonEvent(OptionButton item);
    public delegate void SelectableButtonEvent(SelectableButton item);
}
