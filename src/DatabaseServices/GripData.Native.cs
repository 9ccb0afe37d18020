/*
 * Wraps a native grip pointer, always with autoDelete false.
 */
using System;

namespace Teigha.DatabaseServices
{
  public partial class GripData
  {
    internal GripData(IntPtr unmanagedPointer)
      : base(unmanagedPointer, false)
    {
    }
  }
}
