// Namespaces that only a using directive names (the entities-2 files).
namespace Teigha.Text { }
namespace Teigha.GraphicsSystem { }
