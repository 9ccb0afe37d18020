/*
 * Bridges native drawing callbacks to managed drawing objects. Each forwarding entry point gets a
 * pointer to a native wrapper and reads a GCHandle stored inside it. It resolves the handle to a
 * managed Geometry or CommonDraw, converts the native arguments into managed values, and calls the
 * matching managed method. The helper converters turn native edge, face and vertex attribute
 * arrays into managed arrays, sizing them from the mesh grid or from a walk over the shell face
 * list. Other callbacks bump and read reference counters, free or destroy wrapper objects, and
 * move, copy or construct elements in native buffers. Viewport and common-draw callbacks read a
 * 32-bit handle 4 bytes into the wrapper, while world-geometry callbacks read a pointer-sized
 * handle 8 bytes in, so each wrapper's layout must match its reader.
 */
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
  unsafe internal static void ViewportGeometryMesh (OdMgGeometryForViewportGeometry* source, int numRows, int numColumns, OdGePoint3d* vertexList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int vertexCount;
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    // A grid of numRows by numColumns vertices has (numRows-1)*numColumns edges in one direction
    // plus (numColumns-1)*numRows in the other. For example, 3 rows and 4 columns give 2*4 + 3*3 =
    // 17 edge entries, and every non-null edge attribute array is read with that many elements.
    Teigha.GraphicsInterface.EdgeData edgeData = EdgeDataToManaged(pEdgeData, ((numRows-1)*numColumns)+((numColumns-1)*numRows));

    // Each grid cell is one face, so 3 rows by 4 columns give 2*3 = 6 face entries.
    faceData = FaceDataToManaged(pFaceData, (numRows-1)*(numColumns-1));
    vertexCount = numRows*numColumns;
    // Per-vertex attributes cover every grid point, for example 3*4 = 12 entries, the same count
    // used to build the point collection below.
    vertexData = VertexDataToManaged(pVertexData, vertexCount);
    // Reads the 32-bit value stored 4 bytes past the start of the native wrapper and widens it to
    // an IntPtr. The managed target is recovered from that value.
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    // The explicit conversion rebuilds the GCHandle from its IntPtr form. A zero value makes this
    // conversion throw, so the wrapper must hold a live handle before any callback runs.
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Mesh(numRows, numColumns, new Teigha.Geometry.Point3dCollection(vertexCount, vertexList), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a shell to the managed geometry
  //
  unsafe internal static void ViewportGeometryShell (OdMgGeometryForViewportGeometry* source, int numVertices, OdGePoint3d* vertexList, int faceListSize, int* faceList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int listIndex, edgeCount, faceSize;
    int faceCount = (int)(0);
    edgeCount = (int)(0);
    listIndex = (int)(0);
    // The face list is a run of records, each a vertex count followed by that many vertex indices.
    // The loop hops from one count to the next to total the faces and edges. An empty list leaves
    // both totals at zero.
    if (listIndex < faceListSize)
    {
      do
      {
        // The sign of the count is dropped, so a record counts the same whether its leading number
        // is positive or negative.
        faceSize = Math.Abs(faceList[listIndex]);
        faceCount = faceCount+1;
        edgeCount=faceSize+edgeCount;
        // Skips the count slot and its indices. For the list {3,0,1,2, 4,0,2,3,4}, listIndex goes
        // 0 → 4 → 9, which gives 2 faces and 3+4 = 7 edges. A count that overshoots faceListSize
        // simply ends the loop.
        listIndex=faceSize+listIndex+1;
      } while (listIndex < faceListSize);
    }
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    // A face with n vertices has n edges, so the edge attribute length is the sum of all face
    // counts from the walk above.
    Teigha.GraphicsInterface.EdgeData edgeData = EdgeDataToManaged(pEdgeData, edgeCount);

    faceData = FaceDataToManaged(pFaceData, faceCount);
    // Vertex attributes are sized by numVertices, not by the face list, since indices in the list
    // refer into the vertex array.
    vertexData = VertexDataToManaged(pVertexData, numVertices);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Shell(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), new Teigha.Geometry.IntegerCollection(faceList, faceListSize), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards text to the managed geometry
  //
  unsafe internal static void ViewportGeometryText (OdMgGeometryForViewportGeometry* source, OdGePoint3d* position, OdGeVector3d* normal, OdGeVector3d* direction, ushort* msg, int length, [MarshalAs(UnmanagedType.U1)] bool raw, OdGiTextStyle* pTextStyle)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d positionPt;
    Teigha.Geometry.Vector3d normalVec, directionVec;
    // The text style is not copied. The wrapper created below refers to the native style at this
    // address for the duration of the call.
    IntPtr textStylePtr = new IntPtr(pTextStyle);

    directionVec = new Teigha.Geometry.Vector3d(direction);
    normalVec = new Teigha.Geometry.Vector3d(normal);
    positionPt = new Teigha.Geometry.Point3d(position);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    // The message is copied into a managed string as exactly length UTF-16 units from msg, so no
    // terminating zero is needed and a length of zero gives an empty string.
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Text(positionPt, normalVec, directionVec, new string((char*)(msg), 0, length), raw, Teigha.GraphicsInterface.TextStyle.Create(textStylePtr, false));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards an xline to the managed geometry
  //
  unsafe internal static void ViewportGeometryXline (OdMgGeometryForViewportGeometry* source, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d startPt;
    // Both endpoints are copied into managed points before the handle is resolved, so the managed
    // call never reads the native point memory.
    Teigha.Geometry.Point3d endPt = new Teigha.Geometry.Point3d(secondPoint);

    startPt = new Teigha.Geometry.Point3d(firstPoint);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Xline(startPt, endPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a ray to the managed geometry
  //
  unsafe internal static void ViewportGeometryRay (OdMgGeometryForViewportGeometry* source, OdGePoint3d* basePoint, OdGePoint3d* throughPoint)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d basePt;
    Teigha.Geometry.Point3d throughPt = new Teigha.Geometry.Point3d(throughPoint);

    // As with the xline, the base and through points are copied into managed values before
    // dispatch.
    basePt = new Teigha.Geometry.Point3d(basePoint);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Ray(basePt, throughPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards drawing of a drawable to the managed geometry
  //
  unsafe internal static void ViewportGeometryDraw (OdMgGeometryForViewportGeometry* source, OdGiDrawable* pDrawable)
  {
    System.IntPtr handlePtr;
    // The native drawable is wrapped through RXObject.Create and cast to Drawable. The cast throws
    // if the created wrapper is not a Drawable.
    IntPtr drawablePtr = new IntPtr(pDrawable);

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Draw((Teigha.GraphicsInterface.Drawable)RXObject.Create(drawablePtr, false));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards pushing a clip boundary to the managed geometry
  //
  unsafe internal static void ViewportGeometryPushClipBoundary (OdMgGeometryForViewportGeometry* source, OdGiClipBoundary* pBoundary)
  {
    System.IntPtr handlePtr;
    // The native boundary is wrapped in a managed ClipBoundary around the same address, so the
    // native boundary must remain valid while the managed push uses it.
    IntPtr boundaryPtr = new IntPtr(pBoundary);

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PushClipBoundary(new Teigha.GraphicsInterface.ClipBoundary(boundaryPtr, false));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards popping a clip boundary to the managed geometry
  //
  unsafe internal static void ViewportGeometryPopClipBoundary (OdMgGeometryForViewportGeometry* source)
  {
    System.IntPtr handlePtr;

    // Carries no data. It only forwards the pop, so pairing each pop with an earlier push is left
    // to the caller and the managed geometry.
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PopClipBoundary();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a world line (two consecutive points) to the managed geometry
  //
  unsafe internal static void ViewportGeometryWorldLine (OdMgGeometryForViewportGeometry* source, OdGePoint3d* points)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d startPt;
    // points is read as a two-element array: element 0 is the start and element 1 (points + 1) is
    // the end.
    Teigha.Geometry.Point3d endPt = new Teigha.Geometry.Point3d(points + 1);

    startPt = new Teigha.Geometry.Point3d(points);
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).WorldLine(startPt, endPt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static void ViewportGeometryImplAddRef (ViewportGeometryImpl* source)
  {
    // Increments the counter in place. ViewportGeometryImplNumRefs reads this same address, so
    // both must keep the same offset.
    RefCounterIncrement((OdRefCounter*) ((IntPtr) source + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static int ViewportGeometryImplNumRefs (ViewportGeometryImpl* source)
  {
    // Returns the current count without changing it.
    return RefCounterValue((OdRefCounter*) ((IntPtr) source + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Frees the memory
  //
  unsafe internal static void ViewportGeometryImplDelete (void* p)
  {
    // Only releases the memory block through odrxFree; any teardown of the object's contents is
    // handled by the Destruct callbacks, not here.
    odrxFree((void*) p);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Converts native edge data into managed edge data
  //
  unsafe internal static Teigha.GraphicsInterface.EdgeData EdgeDataToManaged (OdGiEdgeData* pEdgeData, int count)
  {
    OdGiEdgeData* data = pEdgeData;
    Teigha.GraphicsInterface.EdgeData result = null;

    // A null native block gives a null managed result, not an empty EdgeData, so callers pass null
    // straight through to the managed Mesh or Shell.
    if (data != null)
    {
      result = new Teigha.GraphicsInterface.EdgeData();
      OdCmEntityColor* entityColors;
      OdUInt8 *visibility;
      OdInt32 *selectionMarkers;
      OdDbObjectId **linetypes;
      // Each attribute array is optional. Only the non-null ones are converted, all with the same
      // count, so any absent attribute stays unset on the managed object.
      OdDbObjectId **layers = data->pLayer;
      if (layers != null)
      {
        // Layer and linetype entries are arrays of pointers to object ids. Each pointer is wrapped
        // as one ObjectId.
        result.m_layers = ObjectIdArrayToManaged(layers, count);
      }
      linetypes = data->pLinetype;
      if (linetypes != null)
      {
        result.m_linetypes = ObjectIdArrayToManaged(linetypes, count);
      }
      selectionMarkers = data->pSelectionMarker;
      if (selectionMarkers != null)
      {
        result.m_selectionMarkers = SelectionMarkerArrayToManaged(selectionMarkers, count);
      }
      visibility = data->pVisibility;
      if (visibility != null)
      {
        result.m_visibility = VisibilityArrayToManaged(visibility, count);
      }
      entityColors = data->pColors;
      if (entityColors != null)
      {
        result.m_entityColors = EntityColorArrayToManaged(entityColors, count);
      }
      // Both the true-color array (pColors) and the index-color array (pColor) are converted
      // independently when present.
      OdUInt16 *colors = data->pColor;
      if (colors != null)
      {
        result.m_colors = ColorIndexArrayToManaged(colors, count);
      }
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Converts native face data into managed face data
  //
  unsafe internal static Teigha.GraphicsInterface.FaceData FaceDataToManaged (OdGiFaceData* pFaceData, int count)
  {
    OdGiFaceData* data = pFaceData;
    Teigha.GraphicsInterface.FaceData result = null;

    // Mirrors EdgeDataToManaged: a null block yields null, and each present attribute array is
    // converted with the face count.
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
        result.m_layers = ObjectIdArrayToManaged(layers, count);
      }
      selectionMarkers = data->pSelectionMarker;
      if (selectionMarkers != null)
      {
        result.m_selectionMarkers = SelectionMarkerArrayToManaged(selectionMarkers, count);
      }
      visibility = data->pVisibility;
      if (visibility != null)
      {
        result.m_visibility = VisibilityArrayToManaged(visibility, count);
      }
      entityColors = data->pColors;
      if (entityColors != null)
      {
        result.m_entityColors = EntityColorArrayToManaged(entityColors, count);
      }
      // Face data carries per-face normals, which edge data does not, and face data has no
      // linetype array.
      normals = data->pNormal;
      if (normals != null)
      {
        result.m_normals = NormalArrayToManaged(normals, count);
      }
      OdUInt16 *colors = data->pColor;
      if (colors != null)
      {
        result.m_colors = ColorIndexArrayToManaged(colors, count);
      }
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Converts native vertex data into managed vertex data
  //
  unsafe internal static Teigha.GraphicsInterface.VertexData VertexDataToManaged (OdGiVertexData* pVertexData, int count)
  {
    OdGiVertexData* data = pVertexData;
    Teigha.GraphicsInterface.VertexData result = null;

    // Vertex data carries only true colors and normals, each converted with the vertex count when
    // present.
    if (data != null)
    {
      result = new Teigha.GraphicsInterface.VertexData();
      OdCmEntityColor* entityColors;
      OdGeVector3d* normals;
      entityColors = data->pColors;
      if (entityColors != null)
      {
        result.m_entityColors = EntityColorArrayToManaged(entityColors, count);
      }
      // The native field is pNormals, plural, unlike the face data's pNormal.
      normals = data->pNormals;
      if (normals != null)
      {
        result.m_normals = NormalArrayToManaged(normals, count);
      }
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Frees the memory
  //
  unsafe internal static void ViewportGeometryDelete (void* p)
  {
    // Frees the wrapper's memory block through odrxFree, the same way as the other Delete
    // callbacks.
    odrxFree((void*) p);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Viewport geometry cleanup
  //
  unsafe internal static void ViewportGeometryDestruct (Teigha.GraphicsInterface.OdMgViewportGeometry* source)
  {
    // Casts the managed-side wrapper pointer to the geometry wrapper type and hands it to the
    // shared destroy routine.
    MgGeometryForViewportGeometry_Destroy((OdMgGeometryForViewportGeometry*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Viewport geometry implementation cleanup
  //
  unsafe internal static void ViewportGeometryImplDestruct (ViewportGeometryImpl* source)
  {
    // Uses the same destroy routine as ViewportGeometryDestruct, with the implementation pointer
    // reinterpreted as the geometry wrapper.
    MgGeometryForViewportGeometry_Destroy((OdMgGeometryForViewportGeometry*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Viewport geometry release
  //
  unsafe internal static void GiViewportGeometryDestruct (OdGiViewportGeometry* pObject)
  {
    // Releases a native viewport geometry through the generic RX object destroy path.
    RxObject_Destroy((OdRxObject *) pObject);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Geometry release
  //
  unsafe internal static void GiGeometryDestruct (OdGiGeometry* pObject)
  {
    // Releases a native geometry through the same generic path as GiViewportGeometryDestruct.
    RxObject_Destroy((OdRxObject *) pObject);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Int32 array copy that handles overlapping buffers
  //
  unsafe internal static void Int32Allocator_Move (int* pDestination, int* pSource, uint numObjects)
  {
    
    // Forward copying is only unsafe when the destination starts inside the source range. For
    // example, with dest = src + 2 and 5 elements, a forward copy would overwrite src[2] before
    // reading it, so the else branch runs. With dest = src - 2, forward copying is fine.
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
      // Both pointers now sit one past the end. The pre-decrement in the loop copies the last
      // element first, so overlapping source elements are read before being overwritten. A count
      // of zero copies nothing.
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
  unsafe internal static void UInt16Allocator_Move (ushort* pDestination, ushort* pSource, uint numObjects)
  {
    
    // Same overlap test as Int32Allocator_Move, measured in 16-bit elements.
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
      // Moves both pointers one past the end so the loop below copies from the highest element
      // down.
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
  unsafe internal static void GeVector3dAllocator_Move (OdGeVector3d* pDestination, OdGeVector3d* pSource, uint numObjects)
  {
    
    // The non-overlapping case reuses GeVector3dAllocator_Copy, which copies forward one vector at
    // a time.
    if (pDestination <= pSource || pDestination >= pSource + numObjects)
    {
      // Non-Overlapping Buffers
      GeVector3dAllocator_Copy(pDestination, pSource, numObjects);
    }
    else
    {
      // Overlapping Buffers
      pDestination += numObjects;
      // Overlapping case: copies whole vectors from the last one to the first, as in the integer
      // versions.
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
  unsafe internal static void GiMapperAllocator_Construct (OdGiMapper* pObject)
  {
    OdGiMapper* this_pointer = pObject;
    bool okToAutoDelete = false;
    try
    {
      // A null target is not an error. It returns with the flag set so the finally block does
      // nothing.
      if (pObject == null) { okToAutoDelete = true; return; }
      ((OdGiMapper*)pObject)->mappingType = OdGiMapperProjectionEnum.kProjectionPlanar;
      ((OdGiMapper*)pObject)->autoTransform = OdGiMapperTilingEnum.kTilingTrue;
      ((OdGiMapper*)pObject)->projectOnce = OdGiMapperAutoTransformEnum.kAutoTransformTrue;
      ((OdGiMapper*)pObject)->fieldmask = OdGiMapperFieldMaskEnum.kFieldMaskDefault;
      // Runs after the enum fields are set. If it throws, okToAutoDelete stays false and the
      // finally block calls delete on the object.
      GeMatrix3d_Construct(&((OdGiMapper*)pObject)->mappingXform);
      okToAutoDelete = true;
    }
    finally
    {
      // Only reached with the flag still false when an exception escaped the try block, so a
      // completed construction never calls delete.
      if (!okToAutoDelete) delete(this_pointer, pObject);
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Vector array copy from lower to higher addresses
  //
  unsafe internal static void GeVector3dAllocator_Copy (OdGeVector3d* pDestination, OdGeVector3d* pSource, uint numObjects)
  {
    
    // With zero elements, nothing is read or written.
    if (numObjects != 0)
    {
      // Treats each vector as three consecutive doubles. Both pointers start at the third double
      // so that dst-2, dst-1 and dst address x, y and z.
      double* src = (double*)(pSource + 0) + 2;
      double* dst = (double*)(pDestination + 0) + 2;
      while (numObjects-- != 0)
      {
        *(dst-2) = *(src-2);
        *(dst-1) = *(src-1);
        *dst = *src;
        // Advances by three doubles, which is exactly one vector. For 2 vectors, doubles 0-2 are
        // copied, then 3-5.
        src += 3;
        dst += 3;
      }
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Vector copy initialisation
  //
  unsafe internal static void GeVector3dAllocator_Construct (OdGeVector3d* pObject, OdGeVector3d* value)
  {
    OdGeVector3d* this_pointer = pObject;
    bool okToAutoDelete = false;
    try
    {
      // A null target returns without reading value. A null value with a non-null target would
      // fault on the first read.
      if (pObject == null) { okToAutoDelete = true; return; }
      ((OdGeVector3d*)pObject)->x = ((OdGeVector3d*)value)->x;
      ((OdGeVector3d*)pObject)->y = ((OdGeVector3d*)value)->y;
      ((OdGeVector3d*)pObject)->z = ((OdGeVector3d*)value)->z;
      okToAutoDelete = true;
    }
    finally
    {
      // Calls delete only if an exception left the flag false. A successful copy of x, y and z
      // never calls it.
      if (!okToAutoDelete) delete(this_pointer, pObject);
    }
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Color index array conversion
  //
  unsafe internal static short[] ColorIndexArrayToManaged (OdUInt16 *source, Int32 count)
  {
    int index;
    // The result always has exactly count elements. A count of zero returns an empty array, and a
    // negative count makes the array allocation throw.
    OdInt16[] result = new OdInt16[count];
    index = 0;
    if (index < count)
    {
      do
      {
        // Reinterprets each unsigned 16-bit index as signed, so values above 32767 come out
        // negative, for example 0xFFFF becomes -1.
        result[index] = (OdInt16)(*(source + index));
        index++;
      } while (index < count);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Object id array conversion
  //
  unsafe internal static Teigha.DatabaseServices.ObjectId[] ObjectIdArrayToManaged (OdDbObjectId **source, Int32 count)
  {
    int index;
    // Produces one ObjectId per entry. A zero count gives an empty array.
    Teigha.DatabaseServices.ObjectId[] result = new Teigha.DatabaseServices.ObjectId[count];
    index = 0;
    if (index < count)
    {
      do
      {
        // Each element of source is itself a pointer to a native id. That pointer, not the id's
        // contents, is what the ObjectId is built from.
        IntPtr idPtr = (OdIntPtr)(*(source + index));
        Teigha.DatabaseServices.ObjectId id = new Teigha.DatabaseServices.ObjectId(idPtr);
        result[index] = id;
        index++;
      } while (index < count);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Selection marker array conversion
  //
  unsafe internal static IntPtr[] SelectionMarkerArrayToManaged (OdInt32 *source, Int32 count)
  {
    int index;
    // Markers arrive as 32-bit integers and are returned as pointer-sized values, because the
    // managed data uses IntPtr markers.
    IntPtr[] result = new IntPtr[count];
    index = 0;
    if (index < count)
    {
      do
      {
        // Widens the signed 32-bit marker into an IntPtr, so negative markers keep their sign.
        IntPtr marker = new IntPtr(*(source + index));
        result[index] = marker;
        index++;
      } while (index < count);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Visibility array conversion
  //
  unsafe internal static byte[] VisibilityArrayToManaged (OdUInt8 *source, Int32 count)
  {
    int index;
    // Copies the visibility bytes one-to-one into a new managed array of length count.
    OdUInt8[] result = new OdUInt8[count];
    index = 0;
    if (index < count)
    {
      do
      {
        result[index] = *(source + index);
        index++;
      } while (index < count);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Entity color array conversion
  //
  unsafe internal static Teigha.Colors.EntityColor[] EntityColorArrayToManaged (OdCmEntityColor *source, Int32 count)
  {
    int index;
    OdCmEntityColor *colorPtr;
    // Builds each managed EntityColor from the native color at the current address. colorPtr walks
    // the source array one element at a time.
    EntityColor[] result = new EntityColor[count];
    index = 0;
    if (index < count)
    {
      colorPtr = source;
      do
      {
        EntityColor color = new EntityColor(colorPtr);
        result[index] = color;
        index++;
        // Pointer arithmetic moves by the size of one native color, so element i comes from source
        // + i.
        colorPtr = colorPtr + 1;
      } while (index < count);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Normal array conversion
  //
  unsafe internal static Teigha.Geometry.Vector3d[] NormalArrayToManaged (OdGeVector3d *source, Int32 count)
  {
    int index;
    OdGeVector3d *vectorPtr;
    // Same walk as EntityColorArrayToManaged, building one managed Vector3d per native vector.
    Vector3d[] result = new Vector3d[count];
    index = 0;
    if (index < count)
    {
      vectorPtr = source;
      do
      {
        Vector3d vector = new Vector3d(vectorPtr);
        result[index] = vector;
        index++;
        vectorPtr = vectorPtr + 1;
      } while (index < count);
    }
    return result;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native world geometry of the managed world draw
  //
  unsafe internal static OdGiWorldGeometry* WorldDrawGeometry (Teigha.GraphicsInterface.OdMgWorldDraw* source)
  {
    System.IntPtr handlePtr;

    // The world-draw wrapper stores its handle the same way as the viewport geometry wrapper: a
    // 32-bit value 4 bytes in.
    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // Returns the native object behind the managed Geometry. No new object is created, so the
    // pointer is only as long-lived as that managed wrapper.
    return (OdGiWorldGeometry*) ((Teigha.GraphicsInterface.WorldDraw)handle.Target).Geometry.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Regeneration type of the managed common draw
  //
  unsafe internal static OdGiRegenType WorldDrawRegenType (OdMgCommonDrawForWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // The cast relies on the managed and native regen type enums sharing numeric values.
    return (OdGiRegenType) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).RegenType;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Regeneration abort flag of the managed common draw
  //
  [return: MarshalAs(UnmanagedType.U1)]
  unsafe internal static bool WorldDrawRegenAbort (OdMgCommonDrawForWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // The managed bool is returned as a single byte, as the U1 marshalling attribute above
    // requires.
    return ((Teigha.GraphicsInterface.CommonDraw)handle.Target).RegenAbort;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native sub-entity traits of the managed common draw
  //
  unsafe internal static OdGiSubEntityTraits* WorldDrawSubEntityTraits (OdMgCommonDrawForWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // Returns the native object behind the managed SubEntityTraits rather than a copy.
    return (OdGiSubEntityTraits*) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).SubEntityTraits.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native raw geometry of the managed common draw
  //
  unsafe internal static OdGiGeometry* WorldDrawRawGeometry (OdMgCommonDrawForWorldDraw* source)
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
  unsafe internal static bool WorldDrawIsDragging (OdMgCommonDrawForWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // Reported as a one-byte bool, like WorldDrawRegenAbort.
    return ((Teigha.GraphicsInterface.CommonDraw)handle.Target).IsDragging;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Deviation of the managed common draw
  //
  unsafe internal static double WorldDrawDeviation (OdMgCommonDrawForWorldDraw* source, OdGiDeviationType deviationType, OdGePoint3d* pointOnCurve)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d curvePt = new Teigha.Geometry.Point3d(pointOnCurve);

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // The deviation type is cast by numeric value to the managed enum, and the point is copied
    // before dispatch.
    return ((Teigha.GraphicsInterface.CommonDraw)handle.Target).Deviation((Teigha.GraphicsInterface.DeviationType)deviationType, curvePt);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Number of isolines of the managed common draw
  //
  unsafe internal static OdUInt32 WorldDrawNumberOfIsolines (OdMgCommonDrawForWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // Casts the managed isoline count to unsigned. In an unchecked context a negative count would
    // wrap to a large value.
    return (uint)((Teigha.GraphicsInterface.CommonDraw)handle.Target).NumberOfIsolines;
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Native context of the managed common draw
  //
  unsafe internal static OdGiContext* WorldDrawContext (OdMgCommonDrawForWorldDraw* source)
  {
    System.IntPtr handlePtr;

    handlePtr = new IntPtr(*((int*) ((IntPtr) source + 4)));
    GCHandle handle = (GCHandle)handlePtr;
    // Returns the native object behind the managed Context, in the same way as the other accessor
    // callbacks.
    return (OdGiContext*) ((Teigha.GraphicsInterface.CommonDraw)handle.Target).Context.GetImpObj();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static void WorldDrawImplAddRef (WorldDrawImpl* source)
  {
    // World-draw implementations keep their counter at the same 8-byte offset as viewport geometry
    // implementations.
    RefCounterIncrement((OdRefCounter*) ((IntPtr) source + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Reference counter stored at offset 8
  //
  unsafe internal static int WorldDrawImplNumRefs (WorldDrawImpl* p)
  {
    // Reads the counter that WorldDrawImplAddRef increments, without changing it.
    return RefCounterValue((OdRefCounter*) ((IntPtr) p + 8));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Frees the memory
  //
  unsafe internal static void WorldDrawImplDelete (void* p)
  {
    // Only releases the block through odrxFree, like the other Delete callbacks.
    odrxFree((void*) p);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // World draw cleanup
  //
  unsafe internal static void WorldDrawDestruct (Teigha.GraphicsInterface.OdMgWorldDraw* source)
  {
    // Casts the world-draw wrapper to the common-draw wrapper type and hands it to the common-draw
    // destroy routine.
    MgCommonDrawForWorldDraw_Destroy((OdMgCommonDrawForWorldDraw*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // World draw cleanup
  //
  unsafe internal static void WorldDrawImplDestruct (WorldDrawImpl* source)
  {
    // Same destroy routine as WorldDrawDestruct, applied to the implementation pointer.
    MgCommonDrawForWorldDraw_Destroy((OdMgCommonDrawForWorldDraw*) source);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // World draw release
  //
  unsafe internal static void GiWorldDrawDestruct (OdGiWorldDraw* pObject)
  {
    // Releases a native world draw through the generic RX object destroy path.
    RxObject_Destroy((OdRxObject *) pObject);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards pushing a model transform given by a normal
  //
  unsafe internal static void WorldGeometryPushModelTransform (OdMgGeometryForWorldGeometry* source, OdGeVector3d* normal)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Vector3d normalVec = new Teigha.Geometry.Vector3d(normal);

    // World-geometry wrappers hold a full pointer-sized handle 8 bytes in, unlike the 32-bit value
    // 4 bytes in that the viewport and common-draw callbacks read.
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PushModelTransform(normalVec);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards pushing a model transform given by a matrix
  //
  unsafe internal static void WorldGeometryPushModelTransform (OdMgGeometryForWorldGeometry* source, OdGeMatrix3d* xfm)
  {
    System.IntPtr handlePtr;
    // The native matrix is copied into a managed Matrix3d before the push is forwarded.
    Teigha.Geometry.Matrix3d matrix = new Teigha.Geometry.Matrix3d(xfm);

    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PushModelTransform(matrix);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards popping a model transform
  //
  unsafe internal static void WorldGeometryPopModelTransform (OdMgGeometryForWorldGeometry* source)
  {
    System.IntPtr handlePtr;

    // Forwards the pop with no arguments. Matching it with an earlier push is up to the caller and
    // the managed geometry.
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).PopModelTransform();
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a circle given by center, radius and normal
  //
  unsafe internal static void WorldGeometryCircle (OdMgGeometryForWorldGeometry* source, OdGePoint3d* center, double radius, OdGeVector3d* normal)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d centerPt;
    // Center and normal are copied, and the radius is passed unchanged.
    Teigha.Geometry.Vector3d normalVec = new Teigha.Geometry.Vector3d(normal);

    centerPt = new Teigha.Geometry.Point3d(center);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Circle(centerPt, radius, normalVec);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a circle given by three points
  //
  unsafe internal static void WorldGeometryCircle (OdMgGeometryForWorldGeometry* source, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d firstPt, secondPt;
    // The three points are copied in reverse order of use. Order does not matter because each copy
    // is independent.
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
  unsafe internal static void WorldGeometryCircularArc (OdMgGeometryForWorldGeometry* source, OdGePoint3d* center, double radius, OdGeVector3d* normal, OdGeVector3d* startVector, double sweepAngle, OdGiArcType arcType)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d centerPt;
    Teigha.Geometry.Vector3d normalVec;
    // Start vector, normal and center are copied, and the arc type is cast by numeric value to the
    // managed enum.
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
  unsafe internal static void WorldGeometryCircularArc (OdMgGeometryForWorldGeometry* source, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint, OdGiArcType arcType)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d firstPt, secondPt;
    Teigha.Geometry.Point3d thirdPt = new Teigha.Geometry.Point3d(thirdPoint);

    // Three-point arc: the points are copied, and the arc type is converted as in the
    // center-radius overload.
    secondPt = new Teigha.Geometry.Point3d(secondPoint);
    firstPt = new Teigha.Geometry.Point3d(firstPoint);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).CircularArc(firstPt, secondPt, thirdPt, (Teigha.GraphicsInterface.ArcType)arcType);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a polyline
  //
  unsafe internal static void WorldGeometryPolyline (OdMgGeometryForWorldGeometry* source, int numVertices, OdGePoint3d* vertexList, OdGeVector3d* pNormal, int baseSubEntMarker)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Vector3d normalVec;
    // The base sub-entity marker is widened from 32 bits to a pointer-sized value for the managed
    // call.
    IntPtr markerPtr = new IntPtr(baseSubEntMarker);

    // The normal is copied from pNormal, so this callback needs a non-null normal pointer.
    normalVec = new Teigha.Geometry.Vector3d(pNormal);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Polyline(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), normalVec, markerPtr);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a polygon
  //
  unsafe internal static void WorldGeometryPolygon (OdMgGeometryForWorldGeometry* source, int numVertices, OdGePoint3d* vertexList)
  {
    System.IntPtr handlePtr;

    // Only the vertex array is forwarded. The collection is built from numVertices points starting
    // at vertexList.
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Polygon(new Teigha.Geometry.Point3dCollection(numVertices, vertexList));
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a mesh to the managed world geometry
  //
  unsafe internal static void WorldGeometryMesh (OdMgGeometryForWorldGeometry* source, int numRows, int numColumns, OdGePoint3d* vertexList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int vertexCount;
    System.IntPtr handlePtr;
    Teigha.GraphicsInterface.VertexData vertexData;
    Teigha.GraphicsInterface.FaceData faceData;
    // Same grid counts as ViewportGeometryMesh; for example, 3 by 4 gives 17 edges, 6 faces and 12
    // vertices.
    Teigha.GraphicsInterface.EdgeData edgeData = EdgeDataToManaged(pEdgeData, ((numRows-1)*numColumns)+((numColumns-1)*numRows));

    faceData = FaceDataToManaged(pFaceData, (numRows-1)*(numColumns-1));
    vertexCount = numRows*numColumns;
    vertexData = VertexDataToManaged(pVertexData, vertexCount);
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Mesh(numRows, numColumns, new Teigha.Geometry.Point3dCollection(vertexCount, vertexList), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards a shell to the managed world geometry
  //
  unsafe internal static void WorldGeometryShell (OdMgGeometryForWorldGeometry* source, int numVertices, OdGePoint3d* vertexList, int faceListSize, int* faceList, OdGiEdgeData* pEdgeData, OdGiFaceData* pFaceData, OdGiVertexData* pVertexData)
  {
    int listIndex, edgeCount, faceSize;
    int faceCount = (int)(0);
    edgeCount = (int)(0);
    listIndex = (int)(0);
    // Same face-list walk as ViewportGeometryShell: it sums the absolute leading counts to get the
    // face and edge totals.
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
    Teigha.GraphicsInterface.EdgeData edgeData = EdgeDataToManaged(pEdgeData, edgeCount);

    faceData = FaceDataToManaged(pFaceData, faceCount);
    vertexData = VertexDataToManaged(pVertexData, numVertices);
    // Uses the pointer-sized handle at offset 8, as every world-geometry callback does.
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Shell(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), new Teigha.Geometry.IntegerCollection(faceList, faceListSize), edgeData, faceData, vertexData, false);
  }

  /////////////////////////////////////////////////////////////////////////////////
  // Forwards text to the managed world geometry
  //
  unsafe internal static void WorldGeometryText (OdMgGeometryForWorldGeometry* source, OdGePoint3d* position, OdGeVector3d* normal, OdGeVector3d* direction, ushort* msg, int length, [MarshalAs(UnmanagedType.U1)] bool raw, OdGiTextStyle* pTextStyle)
  {
    System.IntPtr handlePtr;
    Teigha.Geometry.Point3d positionPt;
    Teigha.Geometry.Vector3d normalVec, directionVec;
    // The style is wrapped, not copied. The managed call sees the native style at this address.
    IntPtr textStylePtr = new IntPtr(pTextStyle);

    directionVec = new Teigha.Geometry.Vector3d(direction);
    normalVec = new Teigha.Geometry.Vector3d(normal);
    positionPt = new Teigha.Geometry.Point3d(position);
    // As in ViewportGeometryText, the message is copied as exactly length UTF-16 units before
    // dispatch.
    handlePtr = *((IntPtr*) ((IntPtr) source + 8));
    GCHandle handle = (GCHandle)handlePtr;
    ((Teigha.GraphicsInterface.Geometry)handle.Target).Text(positionPt, normalVec, directionVec, new string((char*)(msg), 0, length), raw, Teigha.GraphicsInterface.TextStyle.Create(textStylePtr, false));
  }
}
