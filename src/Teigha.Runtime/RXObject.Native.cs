/*
 * Gives the wrapped pointer typed as the native base object.
 */
namespace Teigha.Runtime
{
  public abstract partial class RXObject
  {
    internal unsafe OdRxObject* GetImpObj()
    {
      return (OdRxObject*)UnmanagedObject.ToPointer();
    }
  }
}
