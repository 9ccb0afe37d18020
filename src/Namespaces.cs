// Namespaces that only a using directive names.
namespace Teigha.Core { }
namespace Teigha.TD { }
namespace Teigha.Collections { }
namespace Teigha.GraphicsSystem { }
namespace Teigha.BoundaryRepresentation { }
