// Namespaces that only a using directive names.
namespace Teigha.Core { }
namespace Teigha.TD { }
namespace Teigha.Collections { }
namespace Teigha.TD_Db { }
namespace Teigha.GraphicsSystem { }
namespace Teigha.BoundaryRepresentation { }
