using Teigha.Core;

namespace Teigha.DatabaseServices
{
}
