using Teigha.Core;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
}
