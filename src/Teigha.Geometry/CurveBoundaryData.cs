/*
 * Holds a boundary description as paired arrays of 3D entities and 2D curves, plus an element
 * count and two orientation flags. Equality compares the flags and the array references, so values
 * built from separate arrays with equal contents are unequal, and the element count takes no part.
 */
using System.Runtime.InteropServices;

namespace Teigha.Geometry
{
	public struct CurveBoundaryData
	{
		/// <summary>
		/// Returns false for null or for any boxed object that is not a CurveBoundaryData.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj is CurveBoundaryData)
			{
				CurveBoundaryData other = (CurveBoundaryData)obj;
				return IsEqualTo(other);
			}
			else
				return false;
		}
		/// <summary>
		/// Returns the stored array itself, so changes made through it show in this value.
		/// </summary>
		public Curve2d[] GetCurve2ds() => this.curve2ds;
		public Entity3d[] GetCurve3ds() => this.curve3ds;
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(CurveBoundaryData other) => orientation3d == other.orientation3d && orientation2d == other.orientation2d && curve3ds == other.curve3ds && curve2ds == other.curve2ds;
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(CurveBoundaryData d1, CurveBoundaryData d2) => d1.IsEqualTo(d2);
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(CurveBoundaryData d1, CurveBoundaryData d2) => !d1.IsEqualTo(d2);
		public bool Orientation2d
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => this.orientation2d;
		}
		public bool Orientation3d
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => this.orientation3d;
		}
		/// <summary>
		/// These fields can be read through the getters and properties, but only code in this
		/// assembly can set them.
		/// </summary>
		internal Curve2d[] curve2ds;
		internal Entity3d[] curve3ds;
		internal int numElements;
		internal bool orientation2d;
		internal bool orientation3d;
	}
}
