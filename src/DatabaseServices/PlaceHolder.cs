/*
 * Wraps a native placeholder database object; the constructor only passes the pointer and
 * ownership flag to DBObject.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices {
    [Wrapper("AcDbPlaceHolder")]
    public sealed class PlaceHolder: DBObject {
        internal PlaceHolder(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
            base (unmanagedPointer, autoDelete) {}
    }
}
