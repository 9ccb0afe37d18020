/*
 * Wraps a native curve boundary. The write-only Contour property unpacks a CurveBoundaryData value
 * into its element count, both curve arrays and both orientation flags, and passes them all to Set
 * in a single call.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeCurveBoundary")]
	public sealed partial class CurveBoundary : DisposableWrapper, ICloneable
	{
		internal unsafe OdGeCurveBoundary* GetImpObj() => (OdGeCurveBoundary*)UnmanagedObject.ToPointer();
		protected CurveBoundary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// Factory for the protected constructor.
		/// </summary>
		internal static CurveBoundary Create(IntPtr unmanagedPointer, bool autoDelete) => new CurveBoundary(unmanagedPointer, autoDelete);
		public CurveBoundaryData Contour
		{
			set
			{
				this.Set(value.numElements, value.curve3ds, value.curve2ds, value.orientation3d, value.orientation2d);
			}
		}
	}
}
