// Stand-in for the host program's configuration service (Singletons.ConfigurationService).
using System.Collections.Generic;

namespace BelteLin.Infrastructure
{
    public interface IConfigurationService
    {
        // Called by 003 (HMQL report view): the columns of the hands grid.
        List<string> HandsViewColumns { get; }
    }
}
