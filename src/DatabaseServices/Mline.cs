/*
 * Wraps the native multiline entity and exposes its justification as a property that reads from
 * and writes to the native object on every access, keeping no managed copy.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Colors;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbMline")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<Mline>))]
    public partial class Mline : Entity
    {
        protected internal Mline(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete):
            base(unmanagedObjPtr, autoDelete) { }
        
        unsafe internal OdDbMline* GetImpObj()
        {
            return (OdDbMline*)UnmanagedObject.ToPointer();
        }
        
        public unsafe MlineJustification Justification
        {
            get
            {
                return (MlineJustification)OdDbMline_justification_get(GetImpObj());
            }
            set
            {
                // The enum is narrowed to sbyte for the native setter, so only values that fit in
                // a signed byte pass through unchanged.
                OdDbMline_justification_set(GetImpObj(), (sbyte)value);
            }
        }
    }
}
