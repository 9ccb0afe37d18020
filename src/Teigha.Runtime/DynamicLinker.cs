/*
 * Wraps the native dynamic linker; construction is internal and only passes pointer and ownership
 * on.
 */
namespace Teigha.Runtime
{
  [Wrapper("OdRxDynamicLinker")]
  public sealed partial class DynamicLinker : RXObject
  {
    internal DynamicLinker(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
