// Stand-in for Prism's region manager interface (Microsoft.Practices.Composite.Regions); the WPF implementation is in stubs/Microsoft.Practices.Composite.Presentation.
using System;

namespace Microsoft.Practices.Composite.Regions
{
    public interface IRegionManager
    {
        /// <summary>Shows a view of the given type in every region of that name, now or when the region appears.</summary>
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
    }
}
