/*
 * Presentation event whose payload is an SW2LicenseState value, for subscribers that react to
 * license state changes.
 */
using BelteLin.Infrastructure.Events;
using BradeBex.Interfaces.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class LicenseStateChangedEvent : HMCompositePresentationEvent<SW2LicenseState>
    {
        public LicenseStateChangedEvent()
            : base()
        {

        }
    }
}
