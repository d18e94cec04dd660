// Namespaces that the module's files import but use nothing from (host namespaces and the module's own);
// declared here, empty, so that the imports resolve.
namespace BelteLin.Infrastructure.Attributes { }
namespace BelteLin.Infrastructure.Constants.Poker { }
namespace BelteLin.Infrastructure.Controls.Reports.Views { }
namespace BelteLin.Infrastructure.Enums.Logging { }
namespace BelteLin.Infrastructure.Enums.Services.BelteLin { }
namespace BelteLin.Infrastructure.Helpers { }
namespace BelteLin.Infrastructure.Interfaces.Logging { }
namespace BelteLin.Infrastructure.Interfaces.Poker { }
namespace BelteLin.Infrastructure.Interfaces.Services.Configuration { }
namespace BelteLin.Infrastructure.Interfaces.UI.GridViewColumns.Analysis { }
namespace BelteLin.Infrastructure.Logging { }
namespace BelteLin.Infrastructure.PocketHandHistory.MiscTypes { }
namespace BelteLin.Infrastructure.Services.Configuration { }
namespace BelteLin.Infrastructure.Services.Poker { }
namespace BelteLin.Infrastructure.Types { }
namespace BelteLin.Modules.Services.Configuration.Interfaces { }
namespace BelteLin.Modules.UI.BradeBex.Annotations { }
namespace BelteLin.Modules.UI.BradeBex.Constants { }
namespace BelteLin.Modules.UI.BradeBex.Settings { }
namespace BradeBex.Data.Report { }
namespace BradeBex.Xml.Deserialization { }
namespace Composite.Layout.Configuration { }
namespace HM.Interfaces.PocketHandHistory.Structs { }
