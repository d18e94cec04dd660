/*
 * An aggregator event carrying an untyped payload, with no members of its own.
 */
using System.Windows.Controls;
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class HeroDiffsChangedEvent : HMCompositePresentationEvent<object>
    {
    }
}
