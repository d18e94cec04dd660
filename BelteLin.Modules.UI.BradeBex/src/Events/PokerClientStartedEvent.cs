/*
 * Presentation event whose payload is the PokerSiteType of the poker client that started; it adds
 * nothing to its base.
 */
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class PokerClientStartedEvent : HMCompositePresentationEvent<PokerSiteType>
    {
        public PokerClientStartedEvent()
            : base()
        {
        }
    }
}
