/*
 * Wraps a native render-settings object as a RenderSettings subclass. GetImpObj reinterprets the
 * wrapped pointer as that native type, and the constructor passes the pointer and autoDelete flag
 * straight to the base.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbMentalRayRenderSettings")]
  public class MentalRayRenderSettings : RenderSettings
  {
    internal unsafe OdDbMentalRayRenderSettings* GetImpObj()
    {
      return ((OdDbMentalRayRenderSettings*)UnmanagedObject.ToPointer());
    }

    protected internal MentalRayRenderSettings(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
