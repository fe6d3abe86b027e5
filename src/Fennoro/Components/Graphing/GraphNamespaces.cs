// Namespaces the stacked graph imports; the types it uses from them stand in
// Fennoro.Components.Graphing itself.
namespace Fennoro.Components.Collections { }
namespace Fennoro.Components.Drawing { }
namespace Fennoro.Components.Resources { }
namespace Fennoro.Components.Graphing.Core { }
namespace Fennoro.Components.Graphing.ImageDisplays { }
