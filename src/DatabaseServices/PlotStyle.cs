/*
 * Wraps two native plot style objects, a single style and a style table, as RXObject subclasses
 * built from an unmanaged pointer and ownership flag.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices {
    [Wrapper("OdPsPlotStyle")]
    public class PlotStyle : RXObject {
        internal PlotStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete): base(unmanagedPointer, autoDelete) { }
        unsafe internal OdPsPlotStyle* GetImpObj() {
            return (OdPsPlotStyle*)UnmanagedObject.ToPointer();
        }
    }

    /// <summary>
    /// The table wrapper mirrors PlotStyle, differing only in the native type its pointer is cast
    /// to.
    /// </summary>
    [Wrapper("OdPsPlotStyleTable")]
    public class PlotStyleTable : RXObject {
        internal PlotStyleTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete): base(unmanagedPointer, autoDelete) { }
        unsafe internal OdPsPlotStyleTable* GetImpObj() {
            return (OdPsPlotStyleTable*)UnmanagedObject.ToPointer();
        }
    }
}
