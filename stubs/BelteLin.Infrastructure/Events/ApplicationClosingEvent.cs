// Stand-in for the host program's event published when the application closes.
using System.ComponentModel;
using Microsoft.Practices.Composite.Presentation.Events;

namespace BelteLin.Infrastructure.Events.UI
{
    public class ApplicationClosingEvent : CompositePresentationEvent<CancelEventArgs>
    {
    }
}
