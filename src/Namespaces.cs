// Namespaces that only a using directive names.
namespace Teigha.TD { }
namespace Teigha.Collections { }
namespace Teigha.TD_Db { }
namespace Teigha.Text { }
namespace Teigha.BoundaryRepresentation { }
