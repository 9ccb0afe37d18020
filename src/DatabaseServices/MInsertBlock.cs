using System;
using System.ComponentModel;

using Teigha.ComponentModel;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This entity represents a Minsert block (Teigha.NET native object - AcDbMInsertBlock).
    /// </summary>
    [Wrapper("AcDbMInsertBlock")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<MInsertBlock>))]
  public class MInsertBlock : BlockReference
  {
		#region Internals

		/// <summary>
		/// MInsertBlock extends BlockReference, so this hides that class's accessor. It returns the
		/// identical wrapped pointer typed as OdDbMInsertBlock*, and is valid only while the native
		/// object lives.
		/// </summary>
		internal unsafe OdDbMInsertBlock* GetImpObj() { return (OdDbMInsertBlock*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal MInsertBlock(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
