using System;

namespace Teigha.Runtime
{
  [Wrapper("OdPsPlotStyleData")]
  public class PlotStyleServices : ImpModule
  {
    internal PlotStyleServices(IntPtr unmanagedPointer, bool autoDelete) 
      : base(unmanagedPointer, autoDelete) {}
    internal unsafe OdPsPlotStyleServices* GetImpObj()
    { return (OdPsPlotStyleServices*)UnmanagedObject.ToPointer(); }
  }
}
