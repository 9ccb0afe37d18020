using System;
using System.Linq;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Runtime;
using Teigha.BoundaryRepresentation;
using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;
using Teigha.Colors;

using OdInt16 = System.Int16;
using OdInt32 = System.Int32;
using OdInt64 = System.Int64;
using OdIntPtr = System.IntPtr;
using OdUInt8 = System.Byte;
using OdUInt16 = System.UInt16;
using OdUInt32 = System.UInt32;
using OdUInt64 = System.UInt64;
using OdUIntPtr = System.UIntPtr;
using OdChar = System.Char;

internal partial class Module1
{
  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a mesh to the managed geometry
  //
  unsafe internal static void hkt (xi* source, int numRows, int numColumns, OdGePoint3d* vertexList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int vertexCount;
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    Teigha.GraphicsInterface.EdgeData edgeData = hly(pEdgeData, ((numRows-1)*numColumns)+((numColumns-1)*numRows));

    faceData = hlz(pFaceData, (numRows-1)*(numColumns-1));
    vertexCount = numRows*numColumns;
    vertexData = hma(pVertexData, vertexCount);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Mesh(numRows, numColumns, new Teigha.Geometry.Point3dCollection(vertexCount, vertexList), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a shell to the managed geometry
  //
  unsafe internal static void hku (xi* source, int numVertices, OdGePoint3d* vertexList, int faceListSize, int* faceList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int listIndex, edgeCount, faceSize;
    int faceCount = (int)(0);
    edgeCount = (int)(0);
    listIndex = (int)(0);
    if (listIndex < faceListSize)
    {
      do
      {
        faceSize = Math.Abs(faceList[listIndex]);
        faceCount = faceCount+1;
        edgeCount=faceSize+edgeCount;
        listIndex=faceSize+listIndex+1;
      } while (listIndex < faceListSize);
    }
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    Teigha.GraphicsInterface.EdgeData edgeData = hly(pEdgeData, edgeCount);

    faceData = hlz(pFaceData, faceCount);
    vertexData = hma(pVertexData, numVertices);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Shell(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), new Teigha.Geometry.IntegerCollection(faceList, faceListSize), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards text to the managed geometry
  //
  unsafe internal static void hkv (xi* source, OdGePoint3d* position, OdGeVector3d* normal, OdGeVector3d* direction, ushort* msg, int length, [MarshalAs(UnmanagedType.U1)] bool raw, OdGiTextStyle* pTextStyle)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d positionPt;
    Teigha.Geometry.Vector3d normalVec, directionVec;
    IntPtr textStylePtr = new IntPtr(pTextStyle);

    directionVec = new Teigha.Geometry.Vector3d(direction);
    normalVec = new Teigha.Geometry.Vector3d(normal);
    positionPt = new Teigha.Geometry.Point3d(position);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Text(positionPt, normalVec, directionVec, new string((char*)(msg), 0, length), raw, Teigha.GraphicsInterface.TextStyle.Create(textStylePtr, false));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards an xline to the managed geometry
  //
  unsafe internal static void hkw (xi* source, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d startPt;
    Teigha.Geometry.Point3d endPt = new Teigha.Geometry.Point3d(secondPoint);

    startPt = new Teigha.Geometry.Point3d(firstPoint);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Xline(startPt, endPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a ray to the managed geometry
  //
  unsafe internal static void hkx (xi* source, OdGePoint3d* basePoint, OdGePoint3d* throughPoint)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d basePt;
    Teigha.Geometry.Point3d throughPt = new Teigha.Geometry.Point3d(throughPoint);

    basePt = new Teigha.Geometry.Point3d(basePoint);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Ray(basePt, throughPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards drawing of a drawable to the managed geometry
  //
  unsafe internal static void hla (xi* source, OdGiDrawable* pDrawable)
  {
    System.IntPtr handlePtr;
    IntPtr drawablePtr = new IntPtr(pDrawable);

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Draw((Teigha.GraphicsInterface.Drawable)RXObject.Create(drawablePtr, false));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards pushing a clip boundary to the managed geometry
  //
  unsafe internal static void hlb (xi* source, OdGiClipBoundary* pBoundary)
  {
    System.IntPtr handlePtr;
    IntPtr boundaryPtr = new IntPtr(pBoundary);

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PushClipBoundary(new Teigha.GraphicsInterface.ClipBoundary(boundaryPtr, false));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards popping a clip boundary to the managed geometry
  //
  unsafe internal static void hlc (xi* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PopClipBoundary();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a world line (two consecutive points) to the managed geometry
  //
  unsafe internal static void hld (xi* source, OdGePoint3d* points)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d startPt;
    Teigha.Geometry.Point3d endPt = new Teigha.Geometry.Point3d(points + 1);

    startPt = new Teigha.Geometry.Point3d(points);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).WorldLine(startPt, endPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static void hle (xj* source)
  {
    ksu((OdRefCounter*) ((IntPtr) source + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static int hlg (xj* source)
  {
    return kst((OdRefCounter*) ((IntPtr) source + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Frees the memory
  //
  unsafe internal static void hlw (void* p)
  {
    odrxFree((void*) p);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Converts native edge data into managed edge data
  //
  unsafe internal static Teigha.GraphicsInterface.EdgeData hly (OdGiEdgeData* pEdgeData, int N)
  {
    OdGiEdgeData* data = pEdgeData;
    Teigha.GraphicsInterface.EdgeData result = null;

    if (data != null)
    {
      result = new Teigha.GraphicsInterface.EdgeData();
      OdCmEntityColor* entityColors;
      OdUInt8 *visibility;
      OdInt32 *selectionMarkers;
      OdDbObjectId **linetypes;
      OdDbObjectId **layers = data->pLayer;
      if (layers != null)
      {
        result.m_layers = hoi(layers, N);
      }
      linetypes = data->pLinetype;
      if (linetypes != null)
      {
        result.m_linetypes = hoi(linetypes, N);
      }
      selectionMarkers = data->pSelectionMarker;
      if (selectionMarkers != null)
      {
        result.m_selectionMarkers = hoj(selectionMarkers, N);
      }
      visibility = data->pVisibility;
      if (visibility != null)
      {
        result.m_visibility = hok(visibility, N);
      }
      entityColors = data->pColors;
      if (entityColors != null)
      {
        result.m_entityColors = hol(entityColors, N);
      }
      OdUInt16 *colors = data->pColor;
      if (colors != null)
      {
        result.m_colors = hoh(colors, N);
      }
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Converts native face data into managed face data
  //
  unsafe internal static Teigha.GraphicsInterface.FaceData hlz (OdGiFaceData* pFaceData, int N)
  {
    OdGiFaceData* data = pFaceData;
    Teigha.GraphicsInterface.FaceData result = null;

    if (data != null)
    {
      result = new Teigha.GraphicsInterface.FaceData();
      OdGeVector3d* normals;
      OdCmEntityColor* entityColors;
      OdUInt8 *visibility;
      OdInt32 *selectionMarkers;
      OdDbObjectId **layers = data->pLayer;
      if (layers != null)
      {
        result.m_layers = hoi(layers, N);
      }
      selectionMarkers = data->pSelectionMarker;
      if (selectionMarkers != null)
      {
        result.m_selectionMarkers = hoj(selectionMarkers, N);
      }
      visibility = data->pVisibility;
      if (visibility != null)
      {
        result.m_visibility = hok(visibility, N);
      }
      entityColors = data->pColors;
      if (entityColors != null)
      {
        result.m_entityColors = hol(entityColors, N);
      }
      normals = data->pNormal;
      if (normals != null)
      {
        result.m_normals = hom(normals, N);
      }
      OdUInt16 *colors = data->pColor;
      if (colors != null)
      {
        result.m_colors = hoh(colors, N);
      }
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Converts native vertex data into managed vertex data
  //
  unsafe internal static Teigha.GraphicsInterface.VertexData hma (OdGiVertexData* pVertexData, int N)
  {
    OdGiVertexData* data = pVertexData;
    Teigha.GraphicsInterface.VertexData result = null;

    if (data != null)
    {
      result = new Teigha.GraphicsInterface.VertexData();
      OdCmEntityColor* entityColors;
      OdGeVector3d* normals;
      entityColors = data->pColors;
      if (entityColors != null)
      {
        result.m_entityColors = hol(entityColors, N);
      }
      normals = data->pNormals;
      if (normals != null)
      {
        result.m_normals = hom(normals, N);
      }
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Frees the memory
  //
  unsafe internal static void hmb (void* p)
  {
    odrxFree((void*) p);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Viewport geometry initialisation
  //
  unsafe internal static void hmg (Teigha.GraphicsInterface.OdMgViewportGeometry* source)
  {
    hml((xi*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Context initialisation
  //
  unsafe internal static void hmi (xj* source)
  {
    hml((xi*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Viewport geometry release
  //
  unsafe internal static void hmn (OdGiViewportGeometry* pObject)
  {
    ksw((OdRxObject *) pObject);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Geometry release
  //
  unsafe internal static void hmp (OdGiGeometry* pObject)
  {
    ksw((OdRxObject *) pObject);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Int32 array copy that handles overlapping buffers
  //
  unsafe internal static void hmr (int* pDestination, int* pSource, uint numObjects)
  {
    
    if (pDestination <= pSource || pDestination >= pSource + numObjects)
    {
      // Non-Overlapping Buffers
      // copy from lower addresses to higher addresses
      while (numObjects-- != 0)
      {
        *pDestination++ = *pSource++;
      }
    }
    else
    {
      // Overlapping Buffers
      // copy from higher addresses to lower addresses
      pDestination += numObjects;
      pSource += numObjects;
      while (numObjects-- != 0)
      {
        *--pDestination = *--pSource;
      }
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Int16 array copy that handles overlapping buffers
  //
  unsafe internal static void hmu (ushort* pDestination, ushort* pSource, uint numObjects)
  {
    
    if (pDestination <= pSource || pDestination >= pSource + numObjects)
    {
      // Non-Overlapping Buffers
      // copy from lower addresses to higher addresses
      while (numObjects-- != 0)
      {
        *pDestination++ = *pSource++;
      }
    }
    else
    {
      // Overlapping Buffers
      // copy from higher addresses to lower addresses
      pDestination += numObjects;
      pSource += numObjects;
      while (numObjects-- != 0)
      {
        *--pDestination = *--pSource;
      }
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Vector array copy that handles overlapping buffers
  //
  unsafe internal static void hnc (OdGeVector3d* pDestination, OdGeVector3d* pSource, uint numObjects)
  {
    
    if (pDestination <= pSource || pDestination >= pSource + numObjects)
    {
      // Non-Overlapping Buffers
      hny(pDestination, pSource, numObjects);
    }
    else
    {
      // Overlapping Buffers
      pDestination += numObjects;
      pSource += numObjects;
      while (numObjects-- != 0)
      {
        *--pDestination = *--pSource;
      }
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Mapper initialisation
  //
  unsafe internal static void hni (OdGiMapper* pObject)
  {
    OdGiMapper* this_pointer = pObject;
    bool okToAutoDelete = false;
    try
    {
      if (pObject == null) { okToAutoDelete = true; return; }
      ((OdGiMapper*)pObject)->mappingType = OdGiMapperProjectionEnum.kProjectionPlanar;
      ((OdGiMapper*)pObject)->autoTransform = OdGiMapperTilingEnum.kTilingTrue;
      ((OdGiMapper*)pObject)->projectOnce = OdGiMapperAutoTransformEnum.kAutoTransformTrue;
      ((OdGiMapper*)pObject)->fieldmask = OdGiMapperFieldMaskEnum.kFieldMaskDefault;
      lws(&((OdGiMapper*)pObject)->mappingXform);
      okToAutoDelete = true;
    }
    finally
    {
      if (!okToAutoDelete) delete(this_pointer, pObject);
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Vector array copy from lower to higher addresses
  //
  unsafe internal static void hny (OdGeVector3d* pDestination, OdGeVector3d* pSource, uint numObjects)
  {
    
    if (numObjects != 0)
    {
      double* src = (double*)(pSource + 0) + 2;
      double* dst = (double*)(pDestination + 0) + 2;
      while (numObjects-- != 0)
      {
        *(dst-2) = *(src-2);
        *(dst-1) = *(src-1);
        *dst = *src;
        src += 3;
        dst += 3;
      }
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Vector copy initialisation
  //
  unsafe internal static void hog (OdGeVector3d* pObject, OdGeVector3d* value)
  {
    OdGeVector3d* this_pointer = pObject;
    bool okToAutoDelete = false;
    try
    {
      if (pObject == null) { okToAutoDelete = true; return; }
      ((OdGeVector3d*)pObject)->x = ((OdGeVector3d*)value)->x;
      ((OdGeVector3d*)pObject)->y = ((OdGeVector3d*)value)->y;
      ((OdGeVector3d*)pObject)->z = ((OdGeVector3d*)value)->z;
      okToAutoDelete = true;
    }
    finally
    {
      if (!okToAutoDelete) delete(this_pointer, pObject);
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Color index array conversion
  //
  unsafe internal static short[] hoh (OdUInt16 *ua, Int32 N)
  {
    int index;
    OdInt16[] result = new OdInt16[N];
    index = 0;
    if (index < N)
    {
      do
      {
        result[index] = (OdInt16)(*((OdUInt16 *)ua + index));
        index++;
      } while (index < N);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Object id array conversion
  //
  unsafe internal static Teigha.DatabaseServices.ObjectId[] hoi (OdDbObjectId **ua, Int32 N)
  {
    int index;
    Teigha.DatabaseServices.ObjectId[] result = new Teigha.DatabaseServices.ObjectId[N];
    index = 0;
    if (index < N)
    {
      do
      {
        IntPtr idPtr = (OdIntPtr)(*((OdDbObjectId **)ua + index));
        Teigha.DatabaseServices.ObjectId id = new Teigha.DatabaseServices.ObjectId(idPtr);
        result[index] = id;
        index++;
      } while (index < N);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Selection marker array conversion
  //
  unsafe internal static IntPtr[] hoj (OdInt32 *ua, Int32 N)
  {
    int index;
    IntPtr[] result = new IntPtr[N];
    index = 0;
    if (index < N)
    {
      do
      {
        IntPtr marker = new IntPtr((*((int *)ua + index)));
        result[index] = marker;
        index++;
      } while (index < N);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Visibility array conversion
  //
  unsafe internal static byte[] hok (OdUInt8 *ua, Int32 N)
  {
    int index;
    OdUInt8[] result = new OdUInt8[N];
    index = 0;
    if (index < N)
    {
      do
      {
        result[index] = (OdUInt8)(*(ua + index));
        index++;
      } while (index < N);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Entity color array conversion
  //
  unsafe internal static Teigha.Colors.EntityColor[] hol (OdCmEntityColor *ua, Int32 N)
  {
    int index;
    OdCmEntityColor *colorPtr;
    EntityColor[] result = new EntityColor[N];
    index = 0;
    if (index < N)
    {
      colorPtr = ua;
      do
      {
        EntityColor color = new EntityColor(colorPtr);
        result[index] = color;
        index++;
        colorPtr = (OdCmEntityColor *)colorPtr + 1;
      } while (index < N);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Normal array conversion
  //
  unsafe internal static Teigha.Geometry.Vector3d[] hom (OdGeVector3d *ua, Int32 N)
  {
    int index;
    OdGeVector3d *vectorPtr;
    Vector3d[] result = new Vector3d[N];
    index = 0;
    if (index < N)
    {
      vectorPtr = ua;
      do
      {
        Vector3d vector = new Vector3d(vectorPtr);
        result[index] = vector;
        index++;
        vectorPtr = (OdGeVector3d *)vectorPtr + 1;
      } while (index < N);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native world geometry of the managed world draw
  //
  unsafe internal static OdGiWorldGeometry* hot (Teigha.GraphicsInterface.OdMgWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return (OdGiWorldGeometry*) ((Teigha.GraphicsInterface.WorldDraw)handle.Target).Geometry.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Regeneration type of the managed common draw
  //
  unsafe internal static OdGiRegenType hou (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return (OdGiRegenType) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).RegenType;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Regeneration abort flag of the managed common draw
  //
  [return: MarshalAs(UnmanagedType.U1)]
  unsafe internal static bool hov (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return ((Teigha.GraphicsInterface.CommonDraw)handle.Target).RegenAbort;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native sub-entity traits of the managed common draw
  //
  unsafe internal static OdGiSubEntityTraits* how (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return (OdGiSubEntityTraits*) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).SubEntityTraits.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native raw geometry of the managed common draw
  //
  unsafe internal static OdGiGeometry* hox (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return (OdGiGeometry*) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).RawGeometry.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Dragging flag of the managed common draw
  //
  [return: MarshalAs(UnmanagedType.U1)]
  unsafe internal static bool hoy (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return ((Teigha.GraphicsInterface.CommonDraw)handle.Target).IsDragging;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Deviation of the managed common draw
  //
  unsafe internal static double hoz (xp* source, OdGiDeviationType deviationType, OdGePoint3d* pointOnCurve)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d curvePt = new Teigha.Geometry.Point3d(pointOnCurve);

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return ((Teigha.GraphicsInterface.CommonDraw)handle.Target).Deviation((Teigha.GraphicsInterface.DeviationType)deviationType, curvePt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Number of isolines of the managed common draw
  //
  unsafe internal static OdUInt32 hpa (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return (uint)((Teigha.GraphicsInterface.CommonDraw)handle.Target).NumberOfIsolines;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native context of the managed common draw
  //
  unsafe internal static OdGiContext* hpb (xp* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    return (OdGiContext*) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).Context.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static void hpc (xq* source)
  {
    ksu((OdRefCounter*) ((IntPtr) source + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static int hpe (xq* p)
  {
    return kst((OdRefCounter*) ((IntPtr) p + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Frees the memory
  //
  unsafe internal static void hph (void* p)
  {
    odrxFree((void*) p);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // World draw cleanup
  //
  unsafe internal static void hpj (Teigha.GraphicsInterface.OdMgWorldDraw* source)
  {
    hpn((xp*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // World draw cleanup
  //
  unsafe internal static void hpk (xq* source)
  {
    hpn((xp*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // World draw release
  //
  unsafe internal static void hpp (OdGiWorldDraw* pObject)
  {
    ksw((OdRxObject *) pObject);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards pushing a model transform given by a normal
  //
  unsafe internal static void hpx (xt* source, OdGeVector3d* normal)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Vector3d normalVec = new Teigha.Geometry.Vector3d(normal);

    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PushModelTransform(normalVec);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards pushing a model transform given by a matrix
  //
  unsafe internal static void hpx (xt* source, OdGeMatrix3d* xfm)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Matrix3d matrix = new Teigha.Geometry.Matrix3d(xfm);

    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PushModelTransform(matrix);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards popping a model transform
  //
  unsafe internal static void hpy (xt* source)
  {
    System.IntPtr handlePtr;

    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PopModelTransform();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a circle given by center, radius and normal
  //
  unsafe internal static void hpz (xt* source, OdGePoint3d* center, double radius, OdGeVector3d* normal)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d centerPt;
    Teigha.Geometry.Vector3d normalVec = new Teigha.Geometry.Vector3d(normal);

    centerPt = new Teigha.Geometry.Point3d(center);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Circle(centerPt, radius, normalVec);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a circle given by three points
  //
  unsafe internal static void hpz (xt* source, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d firstPt, secondPt;
    Teigha.Geometry.Point3d thirdPt = new Teigha.Geometry.Point3d(thirdPoint);

    secondPt = new Teigha.Geometry.Point3d(secondPoint);
    firstPt = new Teigha.Geometry.Point3d(firstPoint);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Circle(firstPt, secondPt, thirdPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a circular arc given by center, radius and sweep
  //
  unsafe internal static void hqa (xt* source, OdGePoint3d* center, double radius, OdGeVector3d* normal, OdGeVector3d* startVector, double sweepAngle, OdGiArcType arcType)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d centerPt;
    Teigha.Geometry.Vector3d normalVec;
    Teigha.Geometry.Vector3d startVec = new Teigha.Geometry.Vector3d(startVector);

    normalVec = new Teigha.Geometry.Vector3d(normal);
    centerPt = new Teigha.Geometry.Point3d(center);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).CircularArc(centerPt, radius, normalVec, startVec, sweepAngle, (Teigha.GraphicsInterface.ArcType)arcType);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a circular arc given by three points
  //
  unsafe internal static void hqa (xt* source, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint, OdGiArcType arcType)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d firstPt, secondPt;
    Teigha.Geometry.Point3d thirdPt = new Teigha.Geometry.Point3d(thirdPoint);

    secondPt = new Teigha.Geometry.Point3d(secondPoint);
    firstPt = new Teigha.Geometry.Point3d(firstPoint);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).CircularArc(firstPt, secondPt, thirdPt, (Teigha.GraphicsInterface.ArcType)arcType);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a polyline
  //
  unsafe internal static void hqb (xt* source, int numVertices, OdGePoint3d* vertexList, OdGeVector3d* pNormal, int baseSubEntMarker)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Vector3d normalVec;
    IntPtr markerPtr = new IntPtr(baseSubEntMarker);

    normalVec = new Teigha.Geometry.Vector3d(pNormal);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Polyline(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), normalVec, markerPtr);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a polygon
  //
  unsafe internal static void hqc (xt* source, int numVertices, OdGePoint3d* vertexList)
  {
    System.IntPtr handlePtr;

    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Polygon(new Teigha.Geometry.Point3dCollection(numVertices, vertexList));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a mesh to the managed world geometry
  //
  unsafe internal static void hqe (xt* source, int numRows, int numColumns, OdGePoint3d* vertexList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int vertexCount;
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    Teigha.GraphicsInterface.EdgeData edgeData = hly(pEdgeData, ((numRows-1)*numColumns)+((numColumns-1)*numRows));

    faceData = hlz(pFaceData, (numRows-1)*(numColumns-1));
    vertexCount = numRows*numColumns;
    vertexData = hma(pVertexData, vertexCount);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Mesh(numRows, numColumns, new Teigha.Geometry.Point3dCollection(vertexCount, vertexList), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a shell to the managed world geometry
  //
  unsafe internal static void hqf (xt* source, int numVertices, OdGePoint3d* vertexList, int faceListSize, int* faceList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int listIndex, edgeCount, faceSize;
    int faceCount = (int)(0);
    edgeCount = (int)(0);
    listIndex = (int)(0);
    if (listIndex < faceListSize)
    {
      do
      {
        faceSize = Math.Abs(faceList[listIndex]);
        faceCount = faceCount+1;
        edgeCount=faceSize+edgeCount;
        listIndex=faceSize+listIndex+1;
      } while (listIndex < faceListSize);
    }
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    Teigha.GraphicsInterface.EdgeData edgeData = hly(pEdgeData, edgeCount);

    faceData = hlz(pFaceData, faceCount);
    vertexData = hma(pVertexData, numVertices);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Shell(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), new Teigha.Geometry.IntegerCollection(faceList, faceListSize), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards text to the managed world geometry
  //
  unsafe internal static void hqg (xt* source, OdGePoint3d* position, OdGeVector3d* normal, OdGeVector3d* direction, ushort* msg, int length, [MarshalAs(UnmanagedType.U1)] bool raw, OdGiTextStyle* pTextStyle)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d positionPt;
    Teigha.Geometry.Vector3d normalVec, directionVec;
    IntPtr textStylePtr = new IntPtr(pTextStyle);

    directionVec = new Teigha.Geometry.Vector3d(direction);
    normalVec = new Teigha.Geometry.Vector3d(normal);
    positionPt = new Teigha.Geometry.Point3d(position);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Text(positionPt, normalVec, directionVec, new string((char*)(msg), 0, length), raw, Teigha.GraphicsInterface.TextStyle.Create(textStylePtr, false));
  }
}
