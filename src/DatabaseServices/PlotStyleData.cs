/*
 * Holds a managed copy of one plot style's settings, read field by field from a native record at
 * fixed byte offsets and then kept as plain struct fields. After construction it has no link to
 * the native record: the properties only read and write the copies, and == compares every field,
 * the color through its TrueColor. A null pointer leaves every field at its default value.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdPsPlotStyleData")]
    public struct PlotStyleData
    {
        /// <summary>
        /// These fields mirror the native record; as a struct, assigning or passing a PlotStyleData
        /// copies all of them.
        /// </summary>
        internal bool bAdaptiveLinetype;
        internal bool bGrayScaleOn;
        internal bool bDitherOn;
        internal double dLinePatternSize;
        internal double dLineweight;
        internal int iScreening;
        internal int iColorPolicy;
        internal int iPhysicalPenNumber;
        internal int iVirtualPenNumber;
        internal LineType enLineType;
        internal FillStyle enFillStyle;
        internal LineEndStyle enLineEndStyle;
        internal LineJoinStyle enLineJoinStyle;
        internal EntityColor entColor;

        /// <summary>
        /// Chains to this() so every field starts zeroed, which is what a null pointer leaves in
        /// place.
        /// </summary>
        unsafe internal PlotStyleData(OdPsPlotStyleData* unmanagedPointer) : this()
        {
            if (unmanagedPointer != null) {
                // A single byte at offset 6 is read as a flag, and any non-zero value counts as
                // true.
                bAdaptiveLinetype = *(byte*)((IntPtr)unmanagedPointer + 6) != 0;
                // One 16-bit word at offset 4 feeds three fields: bit 0 gives DitherOn, bit 1
                // gives GrayScaleOn, and the whole word becomes ColorPolicy. A word of 3 sets both
                // flags and ColorPolicy 3; a word of 2 sets only GrayScaleOn.
                short iFlags = *(short*)((IntPtr)unmanagedPointer + 4);
                bGrayScaleOn = ((((ushort)iFlags >> 1) & 1) != 0);
                bDitherOn = ((iFlags & 1) != 0);
                dLinePatternSize = *(double*)((IntPtr)unmanagedPointer + 24);
                dLineweight = *(double*)((IntPtr)unmanagedPointer + 32);
                // Screening and both pen numbers are stored natively as 16-bit values and widened
                // to int, so negative values keep their sign.
                iScreening = *(short*)((IntPtr)unmanagedPointer + 8);
                iColorPolicy = iFlags;
                iPhysicalPenNumber = *(short*)((IntPtr)unmanagedPointer + 10);
                iVirtualPenNumber = *(short*)((IntPtr)unmanagedPointer + 12);
                // The four style enums are cast straight from 16-bit values with no range check,
                // so an unknown value becomes an unnamed enum value.
                enLineType = (LineType)(*(short*)((IntPtr)unmanagedPointer + 14));
                enFillStyle = (FillStyle)(*(short*)((IntPtr)unmanagedPointer + 16));
                enLineEndStyle = (LineEndStyle)(*(short*)((IntPtr)unmanagedPointer + 18));
                enLineJoinStyle =(LineJoinStyle)(*(short*)((IntPtr)unmanagedPointer + 20));
                // The color is built from the start of the native record itself rather than from a
                // separate offset.
                entColor = new EntityColor((OdCmEntityColor*)unmanagedPointer);
            }
        }

        /// <summary>
        /// Requires every field to match; doubles are compared exactly, and colors count as equal
        /// when their TrueColor values are equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(PlotStyleData a, PlotStyleData b)
        {
            if (a.bAdaptiveLinetype == b.bAdaptiveLinetype &&
                a.bGrayScaleOn == b.bGrayScaleOn &&
                a.bDitherOn == b.bDitherOn &&
                a.dLinePatternSize == b.dLinePatternSize &&
                a.dLineweight == b.dLineweight &&
                a.iScreening == b.iScreening &&
                a.iColorPolicy == b.iColorPolicy &&
                a.iPhysicalPenNumber == b.iPhysicalPenNumber &&
                a.iVirtualPenNumber == b.iVirtualPenNumber &&
                a.enLineType == b.enLineType &&
                a.enFillStyle == b.enFillStyle &&
                a.enLineEndStyle == b.enLineEndStyle &&
                a.enLineJoinStyle == b.enLineJoinStyle &&
                a.entColor.TrueColor == b.entColor.TrueColor)
                return true;
            return false;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(PlotStyleData a, PlotStyleData b)
        {
            // Defined as the negation of ==, so the two operators never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Each property reads or writes only the managed copy; nothing is written back to the
        /// native record, and setting a property on a copy of the struct leaves the original
        /// unchanged.
        /// </summary>
        public bool AdaptiveLinetype 
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                return bAdaptiveLinetype;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {
                bAdaptiveLinetype = value;
            }
        }

        public bool GrayScaleOn 
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                return bGrayScaleOn;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {
                bGrayScaleOn = value;
            }
        }

        public bool DitherOn 
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                return bDitherOn;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {
                bDitherOn = value;
            }
        }
        public double LinePatternSize
        {
            get
            {
                return dLinePatternSize;
            }
            set
            {
                dLinePatternSize = value;
            }
        }
        public double Lineweight 
        {
            get 
            {
                return dLineweight;
            }
            set 
            {
                dLineweight = value;
            }
        }
        public int Screening 
        {
            get 
            {
                return iScreening;
            }
            set 
            {
                iScreening = value;
            }
        }
        /// <summary>
        /// ColorPolicy holds the whole native flag word, so it also carries the dither and
        /// grayscale bits; setting it does not update DitherOn or GrayScaleOn, and setting those
        /// does not update it.
        /// </summary>
        public int ColorPolicy 
        {
            get 
            {
                return iColorPolicy;
            }
            set 
            {
                iColorPolicy = value;
            }
        }
        public int PhysicalPenNumber 
        {
            get 
            {
                return iPhysicalPenNumber;
            }
            set 
            {
                iPhysicalPenNumber = value;
            }
        }
        public int VirtualPenNumber 
        {
            get 
            {
                return iVirtualPenNumber;
            }
            set 
            {
                iVirtualPenNumber = value;
            }
        }
        public LineType LineType 
        {
            get 
            {
                return enLineType;
            }
            set 
            {
                enLineType = value;
            }
        }
        public FillStyle FillStyle 
        {
            get 
            {
                return enFillStyle;
            }
            set 
            {
                enFillStyle = value;
            }
        }
        public LineEndStyle LineEndStyle 
        {
            get 
            {
                return enLineEndStyle;
            }
            set 
            {
                enLineEndStyle = value;
            }
        }
        public LineJoinStyle LineJoinStyle 
        {
            get 
            {
                return enLineJoinStyle;
            }
            set 
            {
                enLineJoinStyle = value;
            }
        }
        public EntityColor Color 
        {
            get 
            {
                return entColor;
            }
            set 
            {
                entColor = value;
            }
        }
    }
}
