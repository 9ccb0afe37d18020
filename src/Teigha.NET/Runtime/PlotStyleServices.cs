/*
 * Wraps the native OdPsPlotStyleServices module as an ImpModule, offering only pointer-based
 * construction and a typed pointer cast.
 */
using System;

namespace Teigha.Runtime
{
  [Wrapper("OdPsPlotStyleServices")]
  public class PlotStyleServices : ImpModule
  {
    internal PlotStyleServices(IntPtr unmanagedPointer, bool autoDelete) 
      : base(unmanagedPointer, autoDelete) {}
    internal unsafe OdPsPlotStyleServices* GetImpObj()
    { return (OdPsPlotStyleServices*)UnmanagedObject.ToPointer(); }
  }
}
