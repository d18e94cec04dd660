/*
 * A composite event announcing a view resize request, whose payload carries a size mode and the
 * desired width and height.
 */
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class ViewResizeEvent : CompositePresentationEvent<ViewResizeEventArgs>
    {
    }

    public class ViewResizeEventArgs
    {
        public ViewSizeMode Mode;
        public double DesiredWidth;
        public double DesiredHeight;
    }
}
