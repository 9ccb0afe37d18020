/*
 * Wraps a native field result without taking ownership of it.
 */
namespace Teigha.DatabaseServices
{
  public partial class FieldResultImp
  {
    internal unsafe FieldResultImp(OdFdFieldResult* result)
      : base(new System.IntPtr(result), false)
    {
    }
  }
}
