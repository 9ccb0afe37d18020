/*
 * Gives managed access to drawing-interface data exchanged with native code. ClipBoundary reads
 * and writes fields of a native object directly at fixed byte offsets from its unmanaged pointer.
 * EdgeData, FaceData and VertexData are plain managed holders of attribute arrays that Geometry's
 * Mesh and Shell take as arguments. Geometry is an abstract set of drawing calls, push and pop
 * calls for clip boundaries and transforms, and two transform properties, with a few virtual
 * defaults that forward, throw or return false. TextStyle wraps a native pointer, hands out
 * instances only through Create, and passes kerning changes on to a native call.
 */
namespace Teigha.GraphicsInterface
{
    using System;
    using System.Runtime.InteropServices;
    using Teigha.Colors;
    using Teigha.DatabaseServices;
    using Teigha.Geometry;
    using Teigha.Runtime;

    /// <summary>
    /// Every property dereferences the unmanaged pointer at a fixed offset, so reads and writes are
    /// only meaningful while that native object is alive and its layout matches these offsets.
    /// </summary>
    [Wrapper("OdGiClipBoundary")]
    public sealed class ClipBoundary : DisposableWrapper
    {
        internal ClipBoundary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe OdGiClipBoundary* GetImpObj() => (OdGiClipBoundary*) this.UnmanagedObject.ToPointer();

        /// <summary>
        /// Layout used by these properties: normal at 0x00, point at 0x18, a 128-byte matrix at
        /// 0x38 and another at 0xB8, then front Z at 312, back Z at 320 and one-byte flags at 328,
        /// 329 and 330; 0xB8 plus 128 is 312, so the matrices and the Z values sit back to back.
        /// </summary>
        public unsafe double BackClipZ
        {
            get => 
                *((double*) (((byte*) this.GetImpObj()) + 320));
            set => 
                *((double*) (((byte*) this.GetImpObj()) + 320)) = value;
        }

        /// <summary>
        /// Eight bytes before BackClipZ, directly after the second matrix.
        /// </summary>
        public unsafe double FrontClipZ
        {
            get => 
                *((double*) (((byte*) this.GetImpObj()) + 312));
            set => 
                *((double*) (((byte*) this.GetImpObj()) + 312)) = value;
        }

        /// <summary>
        /// Each flag is a single byte: the getter treats any nonzero byte as true, and the setter
        /// writes a C# bool, which also occupies one byte.
        /// </summary>
        public unsafe bool ClippingBack
        {
            get => 
                *(((byte*) this.GetImpObj()) + 330) != 0;
            set => 
                *(((bool*) (((byte*) this.GetImpObj()) + 330))) = value;
        }

        /// <summary>
        /// Shares the byte run at 328 to 330 with DrawBoundary and ClippingBack, one byte each.
        /// </summary>
        public unsafe bool ClippingFront
        {
            get => 
                *(((byte*) this.GetImpObj()) + 328) != 0;
            set => 
                *(((bool*) (((byte*) this.GetImpObj()) + 328))) = value;
        }

        public unsafe bool DrawBoundary
        {
            get => 
                *(((byte*) this.GetImpObj()) + 329) != 0;
            set => 
                *(((bool*) (((byte*) this.GetImpObj()) + 329))) = value;
        }

        public unsafe Vector3d NormalVector
        {
            // x, y and z are doubles at offsets 0, 8 and 16; the getter builds the vector from
            // that address.
            get => 
                new Vector3d((OdGeVector3d*) this.GetImpObj());
            // Writes the three components one at a time into the native memory; nothing is cached
            // on the managed side.
            set
            {
                *((double*) this.GetImpObj()) = value.m_x;
                *((double*) (((byte*) this.GetImpObj()) + 8)) = value.m_y;
                *((double*) (((byte*) this.GetImpObj()) + 0x10)) = value.m_z;
            }
        }

        public unsafe Point3d Point
        {
            // Starts 0x18 bytes in, right after the normal's three doubles.
            get => 
                new Point3d((OdGePoint3d*) (((byte*) this.GetImpObj()) + 0x18));
            // Writes x, y and z at offsets 0x18, 0x20 and 0x28, the same addresses the getter
            // reads.
            set
            {
                *((double*) (((byte*) this.GetImpObj()) + 0x18)) = value.x;
                *((double*) (((byte*) this.GetImpObj()) + 0x20)) = value.y;
                *((double*) (((byte*) this.GetImpObj()) + 40)) = value.z;
            }
        }

        /// <summary>
        /// Read-only; this matrix begins exactly 128 bytes after TransformToClipSpace's, at 0x38
        /// plus 0x80.
        /// </summary>
        public unsafe Matrix3d TransformInverseBlockRefXForm =>
            new Matrix3d((OdGeMatrix3d*) (((byte*) this.GetImpObj()) + 0xb8));

        /// <summary>
        /// Read-only; a 128-byte block at 0x38, enough for sixteen doubles.
        /// </summary>
        public unsafe Matrix3d TransformToClipSpace =>
            new Matrix3d((OdGeMatrix3d*) (((byte*) this.GetImpObj()) + 0x38));
    }

    /// <summary>
    /// Holds per-edge attribute arrays for Mesh and Shell; the constructor is internal, so only
    /// this assembly creates instances.
    /// </summary>
    [Wrapper("OdGiEdgeData")]
    public class EdgeData
    {
        internal short[] m_colors;
        internal EntityColor[] m_entityColors;
        internal ObjectId[] m_layers;
        internal ObjectId[] m_linetypes;
        internal IntPtr[] m_selectionMarkers;
        internal byte[] m_visibility;

        internal EdgeData()
        {
        }

        public short[] GetColors() => 
            this.m_colors;

        public ObjectId[] GetLayers() => 
            this.m_layers;

        public ObjectId[] GetLineTypes() => 
            this.m_linetypes;

        public IntPtr[] GetSelectionMarkers() => 
            this.m_selectionMarkers;

        public EntityColor[] GetTrueColors() => 
            this.m_entityColors;

        public byte[] GetVisibility() => 
            this.m_visibility;

        /// <summary>
        /// Each setter stores the caller's array reference as given, with no copy and no length
        /// check, so later changes to that array show through the matching getter and null is kept
        /// as null.
        /// </summary>
        public void SetColors(short[] colors)
        {
            this.m_colors = colors;
        }

        public void SetLayers(ObjectId[] layers)
        {
            this.m_layers = layers;
        }

        public void SetLineTypes(ObjectId[] lineTypes)
        {
            this.m_linetypes = lineTypes;
        }

        public void SetSelectionMarkers(IntPtr[] selectionMarkers)
        {
            this.m_selectionMarkers = selectionMarkers;
        }

        public void SetTrueColors(EntityColor[] colors)
        {
            this.m_entityColors = colors;
        }

        public void SetVisibility(byte[] visibility)
        {
            this.m_visibility = visibility;
        }
    }

    /// <summary>
    /// Same by-reference pattern as EdgeData, plus per-face materials, mappers, normals and
    /// transparency; with no declared constructor, outside code can create instances directly.
    /// </summary>
    [Wrapper("OdGiFaceData")]
    public sealed class FaceData
    {
        internal short[] m_colors;
        internal EntityColor[] m_entityColors;
        internal ObjectId[] m_layers;
        internal Mapper[] m_mappers;
        internal ObjectId[] m_materials;
        internal Vector3d[] m_normals;
        internal IntPtr[] m_selectionMarkers;
        internal byte[] m_visibility;
        internal Transparency[] m_transparency;

        /// <summary>
        /// Getters return the stored array itself, or null when nothing was set.
        /// </summary>
        public short[] GetColors() => 
            this.m_colors;

        public ObjectId[] GetLayers() => 
            this.m_layers;

        public Mapper[] GetMappers() => 
            this.m_mappers;

        public ObjectId[] GetMaterials() => 
            this.m_materials;

        public Vector3d[] GetNormalVectors() => 
            this.m_normals;

        public IntPtr[] GetSelectionMarkers() => 
            this.m_selectionMarkers;

        public EntityColor[] GetTrueColors() => 
            this.m_entityColors;

        public byte[] GetVisibility() => 
            this.m_visibility;

        public Transparency[] GetTransparency() => 
            this.m_transparency;

        public void SetColors(short[] colors)
        {
            this.m_colors = colors;
        }

        public void SetLayers(ObjectId[] layers)
        {
            this.m_layers = layers;
        }

        public void SetMappers(Mapper[] mappers)
        {
            this.m_mappers = mappers;
        }

        public void SetMaterials(ObjectId[] materials)
        {
            this.m_materials = materials;
        }

        public void SetNormalVectors(Vector3d[] normal)
        {
            this.m_normals = normal;
        }

        public void SetSelectionMarkers(IntPtr[] selectionMarker)
        {
            this.m_selectionMarkers = selectionMarker;
        }

        public void SetTrueColors(EntityColor[] colors)
        {
            this.m_entityColors = colors;
        }

        public void SetVisibility(byte[] visibility)
        {
            this.m_visibility = visibility;
        }

        /// <summary>
        /// The Transparency array is kept as given; it is not wrapped in a TransparencyCollection.
        /// </summary>
        public void SetTransparency(Transparency[] transparency)
        {
            this.m_transparency = transparency;
        }
    }

    /// <summary>
    /// Base for objects handed to Geometry.OwnerDraw; subclasses supply Draw, Width and Height.
    /// </summary>
    [Wrapper("OdGiGdiDrawObject")]
    public abstract class GdiDrawObject
    {
        /// <summary>
        /// Neither argument is stored; this constructor does the same as the parameterless one.
        /// </summary>
        protected GdiDrawObject(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
        }

        protected GdiDrawObject()
        {
        }

        /// <summary>
        /// Receives a device-context handle and the target bounds; the bool result is marshaled as
        /// a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(IntPtr hDC, System.Drawing.Rectangle bounds);
        protected virtual void DeleteUnmanagedObject()
        {
        }

        private void InitUnmanagedObject()
        {
        }

        public abstract int Height { get; set; }

        public abstract int Width { get; set; }
    }

    /// <summary>
    /// Subclasses implement the drawing calls; most report success as a bool marshaled as one byte
    /// for native callers.
    /// </summary>
    [Wrapper("OdGiGeometry")]
    public abstract class Geometry : RXObject
    {
        protected Geometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Reinterprets the wrapped unmanaged pointer; it is valid only while the native object
        /// lives.
        /// </summary>
        internal unsafe OdGiGeometry* GetImpObj() => 
            ((OdGiGeometry*) base.UnmanagedObject.ToPointer());

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Circle(Point3d center, double radius, Vector3d normal);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Circle(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool CircularArc(Point3d center, double radius, Vector3d normal, Vector3d startVector, double sweepAngle, Teigha.GraphicsInterface.ArcType arcType);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, Teigha.GraphicsInterface.ArcType arcType);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(Drawable value);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool EllipticalArc(Point3d center, Vector3d normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, double endDegreeInRads, double tiltDegreeInRads, Teigha.GraphicsInterface.ArcType arType);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v, TransparencyMode transparencyMode);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v);
        /// <summary>
        /// Forwards through IntPtr.ToInt32, which throws OverflowException in a 64-bit process when
        /// the marker does not fit in 32 bits; unless a subclass overrides one of the two
        /// overloads, the call ends in NotSupportedException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker)
        {
            return this.Polyline(points, normal, subEntityMarker.ToInt32());
        }

        [Obsolete("Use the overload taking System::IntPtr")]
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Polyline(Point3dCollection points, Vector3d normal, int subEntityMarker)
        {
            // The int overload has no default drawing, so this is reached whenever it is not
            // overridden.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The default draws nothing and reports false; the IntegerCollection overload below
        /// behaves the same until overridden.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Polypoint(Point3dCollection points, Vector3dCollection normals, IntPtrCollection subentityMarkers) => 
            false;

        [Obsolete("Use the overload taking IntPtrCollection")]
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Polypoint(Point3dCollection points, Vector3dCollection normals, IntegerCollection subentityMarkers) => 
            false;

        /// <summary>
        /// edgeData, faceData and vertexData are the array holders defined in this file.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Mesh(int rows, int columns, Point3dCollection points, EdgeData edgeData, FaceData faceData, VertexData vertexData, [MarshalAs(UnmanagedType.U1)] bool bAutoGenerateNormals);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool OwnerDraw(GdiDrawObject gdiDrawObject, Point3d position, Vector3d u, Vector3d v);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polygon(Point3dCollection points);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polyline(Teigha.DatabaseServices.Polyline value, int fromIndex, int segments);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polyline(Teigha.GraphicsInterface.Polyline polylineObj);
        /// <summary>
        /// fillOpacities is a TransparencyCollection, compared item by item through mWhole wherever
        /// IsEqualTo is used.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PolyPolyline(PolylineCollection polylineCollection);
        /// <summary>
        /// PopClipBoundary returns nothing, while PopModelTransform reports a bool.
        /// </summary>
        public abstract void PopClipBoundary();
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PopModelTransform();
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PushClipBoundary(ClipBoundary boundary);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PushModelTransform(Vector3d normal);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PushModelTransform(Matrix3d matrix);
        /// <summary>
        /// These return a Matrix3d instead of a bool; the Point3d and Point2d overloads differ only
        /// in the type of offset or extents.
        /// </summary>
        public abstract Matrix3d PushOrientationTransform(OrientationBehavior behavior);
        public abstract Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset);
        public abstract Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset);
        public abstract Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents);
        public abstract Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Ray(Point3d point1, Point3d point2);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool RowOfDots(int count, Point3d start, Vector3d step);
        /// <summary>
        /// faces is an IntegerCollection; the other holders are the same as those taken by Mesh.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Shell(Point3dCollection points, IntegerCollection faces, EdgeData edgeData, FaceData faceData, VertexData vertexData, [MarshalAs(UnmanagedType.U1)] bool bAutoGenerateNormals);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Text(Point3d position, Vector3d normal, Vector3d direction, double height, double width, double oblique, string message);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, [MarshalAs(UnmanagedType.U1)] bool raw, TextStyle textStyle);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool WorldLine(Point3d startPoint, Point3d endPoint);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Xline(Point3d point1, Point3d point2);

        /// <summary>
        /// Both transform properties are read-only and supplied by subclasses.
        /// </summary>
        public abstract Matrix3d ModelToWorldTransform { get; }

        public abstract Matrix3d WorldToModelTransform { get; }
    }

    /// <summary>
    /// Instances come only from Create, since the constructor is private.
    /// </summary>
    [Wrapper("OdGiTextStyle")]
    public sealed class TextStyle : RXObject
    {
        private TextStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe OdGiTextStyle* GetImpObj() => 
            ((OdGiTextStyle*) base.UnmanagedObject.ToPointer());

        /// <summary>
        /// A zero pointer gives null instead of a wrapper, so callers must check the result before
        /// use.
        /// </summary>
        public static TextStyle Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) => 
            ((unmanagedPointer == IntPtr.Zero) ? null : new TextStyle(unmanagedPointer, autoDelete));

        public unsafe void SetTrackKerning(double trackPercent)
        {
            // Passes the native pointer and the percentage straight to the native call; nothing is
            // stored on the managed side.
            Module1.GiTextStyle_SetTrackKerning(this.GetImpObj(), trackPercent);
        }
    }

    /// <summary>
    /// Holds per-vertex arrays by reference, as EdgeData does; mapping coordinates live in two
    /// separate slots chosen by MapChannel.
    /// </summary>
    [Wrapper("OdGiVertexData")]
    public sealed class VertexData
    {
        internal Point3d[] m_AllCoords;
        internal EntityColor[] m_entityColors;
        internal Point3d[] m_MapCoords;
        internal Vector3d[] m_normals;
        internal OrientationType m_orientationFlag;

        /// <summary>
        /// AllChannels and MapChannels each select their own array; any other channel value returns
        /// null.
        /// </summary>
        public Point3d[] get_MappingCoords(MapChannel mapChannel)
        {
            if (MapChannel.AllChannels == mapChannel)
            {
                return this.m_AllCoords;
            }
            if (MapChannel.MapChannels == mapChannel)
            {
                return this.m_MapCoords;
            }
            return null;
        }

        public Vector3d[] GetNormalVectors() => 
            this.m_normals;

        public EntityColor[] GetTrueColors() => 
            this.m_entityColors;

        /// <summary>
        /// Any other channel value is ignored and leaves both arrays unchanged.
        /// </summary>
        public void set_MappingCoords(MapChannel mapChannel, Point3d[] coords)
        {
            if (MapChannel.AllChannels == mapChannel)
            {
                this.m_AllCoords = coords;
            }
            else if (MapChannel.MapChannels == mapChannel)
            {
                this.m_MapCoords = coords;
            }
        }

        public void SetNormalVectors(Vector3d[] normal)
        {
            this.m_normals = normal;
        }

        public void SetTrueColors(EntityColor[] colors)
        {
            this.m_entityColors = colors;
        }

        /// <summary>
        /// A plain stored value, default(OrientationType) until set.
        /// </summary>
        public OrientationType OrientationFlag
        {
            get => 
                this.m_orientationFlag;
            set => 
                this.m_orientationFlag = value;
        }
    }
}
