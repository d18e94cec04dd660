// Stand-in for DevComponents DotNetBar (outside control suite): LeakBuster2 imports these namespaces and uses nothing in them.
// Compiled into LeakBuster2 as source, since an assembly cannot hold a namespace without a type.
namespace DevComponents.DotNetBar.Controls { }

namespace DevComponents.Editors.DateTimeAdv { }
