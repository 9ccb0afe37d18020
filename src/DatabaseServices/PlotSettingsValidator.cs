/*
 * Wraps a native plot settings validator as a disposable object; GetImpObj reinterprets the held
 * unmanaged pointer as the native validator type for internal calls.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbPlotSettingsValidator")]
    public sealed class PlotSettingsValidator : DisposableWrapper
    {
        unsafe internal OdDbPlotSettingsValidator* GetImpObj()
        {
            return (OdDbPlotSettingsValidator*)UnmanagedObject.ToPointer();
        }

        internal PlotSettingsValidator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
            base(unmanagedPointer, autoDelete) { }        
    }
}
