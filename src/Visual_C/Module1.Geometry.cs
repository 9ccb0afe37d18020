/*
 * Bridges native geometry, graphics and database objects to their managed wrappers. The
 * WorldGeometry callbacks read a GCHandle from inside the native geometry object, take its target
 * as a managed Geometry, and forward xline, ray, draw, clip-boundary and world-line calls to it.
 * The DatabaseReactor callbacks use the same handle pattern to raise managed event delegates. The
 * *_ToManaged methods copy native edge, face and vertex attribute arrays into managed arrays whose
 * length the caller passes in. The remaining helpers build and destroy native geometry entities,
 * shared pointers and arrays, do point and vector arithmetic and tolerance tests, and read nodes
 * of a tree map keyed by database pointer, all through fixed byte offsets.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.DatabaseServices;

unsafe internal partial class Module1
{
	/// <summary>
	/// Xline processing.
	/// </summary>
	/// <param name="firstPoint"> Base point.</param>
	/// <param name="secondPoint"> Through point.</param>
	unsafe static internal void  WorldGeometryXline(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint)
	{
		// Both points become managed Point3d values before the forward. The value 8 bytes into the
		// native geometry object must be a GCHandle whose target is a Geometry; any other target
		// makes the cast throw InvalidCastException.
		Teigha.Geometry.Point3d point2 = new Teigha.Geometry.Point3d(secondPoint);
		Teigha.Geometry.Point3d point1 = new Teigha.Geometry.Point3d(firstPoint);
		// Every WorldGeometry forwarding callback reads the handle at this same offset, so the
		// managed handle has to be stored there before any of them runs.
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).Xline(point1, point2);
	}

	/// <summary>
	/// Ray processing.
	/// </summary>
	/// <param name="basePoint"> Base point.</param>
	/// <param name="throughPoint"> Through point.</param>
	unsafe static internal void  WorldGeometryRay(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry, OdGePoint3d* basePoint, OdGePoint3d* throughPoint)
	{
		// This is the same flow as the xline callback. The only difference is that the managed
		// target's Ray method is called.
		Teigha.Geometry.Point3d point2 = new Teigha.Geometry.Point3d(throughPoint);
		Teigha.Geometry.Point3d point1 = new Teigha.Geometry.Point3d(basePoint);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).Ray(point1, point2);
	}

	/// <summary>
	/// Drawable representation within a model.
	/// </summary>
	/// <param name="pDrawable"> OdGiDrawable instance to draw.</param>
	unsafe static internal void  WorldGeometryDraw(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry, OdGiDrawable* pDrawable)
	{
		// The drawable is wrapped through RXObject.Create with false as its second argument, and
		// the result is cast to Drawable. A native object whose wrapper is not a Drawable makes
		// this cast throw.
		IntPtr drawablePtr = new IntPtr((void*)pDrawable);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).Draw((Teigha.GraphicsInterface.Drawable)RXObject.Create(drawablePtr, false));
	}

	/// <summary>
	/// Complex extrusions clipping support.
	/// </summary>
	/// <param name="pBoundary"> Boundary.</param>
	unsafe static internal void  WorldGeometryPushClipBoundary(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry, OdGiClipBoundary* pBoundary)
	{
		// A new ClipBoundary is built directly over the native boundary pointer, with false as its
		// second argument, and then passed to PushClipBoundary.
		IntPtr boundaryPtr = new IntPtr((void*)pBoundary);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).PushClipBoundary(new Teigha.GraphicsInterface.ClipBoundary(boundaryPtr, false));
	}

	/// <summary>
	/// Complex extrusions clipping support.
	/// </summary>
	unsafe static internal void  WorldGeometryPopClipBoundary(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry)
	{
		// Pop carries no data. It only resolves the managed geometry from offset 8 and forwards
		// the call.
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).PopClipBoundary();
	}

	/// <summary>
	/// Worldline processing.
	/// </summary>
	/// <param name="points"> Start point followed by end point.</param>
	unsafe static internal void  WorldGeometryWorldLine(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry, OdGePoint3d* points)
	{
		// The buffer holds two OdGePoint3d values back to back, each made of three 8-byte doubles.
		// The end point therefore starts 24 bytes in and the start point at offset 0.
		Teigha.Geometry.Point3d point2 = new Teigha.Geometry.Point3d((OdGePoint3d*)((byte*)points + 24));
		Teigha.Geometry.Point3d point1 = new Teigha.Geometry.Point3d(points);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).WorldLine(point1, point2);
	}

	/// <summary>
	/// Increases number of references to this object.
	/// </summary>
	unsafe static internal void  WorldGeometryImplAddRef(WorldGeometryImpl* entry)
	{
		// The reference counter sits 8 bytes into WorldGeometryImpl. AddRef and NumRefs must use
		// the same offset so that they act on one counter.
		Module1.RefCounterIncrement((OdRefCounter*)((byte*)entry + 8));
	}

	/// <summary>
	/// Returns number of references to this object.
	/// </summary>
	unsafe static internal int WorldGeometryImplNumRefs(WorldGeometryImpl* entry)
	{
		return Module1.RefCounterValue((OdRefCounter*)((byte*)entry + 8));
	}

	/// <summary>
	/// Returns null for a null block. Otherwise each native field is a 4-byte pointer at a fixed
	/// offset: colors at 0, entity colors at 4, layers at 8, linetypes at 12, selection markers at
	/// 16 and visibility at 20. Each non-null pointer is copied into a managed array of count
	/// items, and a null pointer leaves the matching managed field unset. Every non-null native
	/// array must hold at least count items.
	/// </summary>
	unsafe static internal Teigha.GraphicsInterface.EdgeData GiEdgeData_ToManaged(OdGiEdgeData* pEdgeData, int count)
	{
		Teigha.GraphicsInterface.EdgeData ed = null;

		if (pEdgeData != null)
		{
			ed = new Teigha.GraphicsInterface.EdgeData();

			// The 16-bit colors are converted by a plain cast to short, so a value above 32767
			// comes out negative. For example, 40000 becomes -25536.
			ushort* cArray = (ushort*)*(int*)pEdgeData;
			if (cArray != null)
			{
				ed.m_colors = UInt16Array_ToManaged(cArray, count);
			}
			// Layers are an array of pointers to object ids. Each pointer is wrapped separately
			// into an ObjectId.
			OdDbObjectId** iArray = (OdDbObjectId**)*(int*)((byte*)pEdgeData + 8);
			if (iArray != null)
			{
				ed.m_layers = DbObjectIdArray_ToManaged(iArray, count);
			}
			OdDbObjectId** linetypes = (OdDbObjectId**)*(int*)((byte*)pEdgeData + 12);
			if (linetypes != null)
			{
				ed.m_linetypes = DbObjectIdArray_ToManaged(linetypes, count);
			}
			int* selectionMarkers = (int*)*(int*)((byte*)pEdgeData + 16);
			if (selectionMarkers != null)
			{
				ed.m_selectionMarkers = Int32Array_ToManaged(selectionMarkers, count);
			}
			byte* bArray = (byte*)*(int*)((byte*)pEdgeData + 20);
			if (bArray != null)
			{
				ed.m_visibility = UInt8Array_ToManaged(bArray, count);
			}
			// Entity colors live at offset 4 even though they are read last. The fields are
			// independent, so the read order does not change the result.
			OdCmEntityColor* entityColors = (OdCmEntityColor*)*(int*)((byte*)pEdgeData + 4);
			if (entityColors != null)
			{
				ed.m_entityColors = CmEntityColorArray_ToManaged(entityColors, count);
			}
		}
		return ed;
	}

	/// <summary>
	/// Face data has no linetype field. Compared with edge data, selection markers move to offset
	/// 12 and visibility to 16, and offset 20 holds the normals array instead.
	/// </summary>
	unsafe static internal Teigha.GraphicsInterface.FaceData GiFaceData_ToManaged(OdGiFaceData* pFaceData, int count)
	{
		Teigha.GraphicsInterface.FaceData fd = null;

		if (pFaceData != null)
		{
			fd = new Teigha.GraphicsInterface.FaceData();

			ushort* cArray = (ushort*)*(int*)pFaceData;
			if (cArray != null)
			{
				fd.m_colors = UInt16Array_ToManaged(cArray, count);
			}
			OdDbObjectId** iArray = (OdDbObjectId**)*(int*)((byte*)pFaceData + 8);
			if (iArray != null)
			{
				fd.m_layers = DbObjectIdArray_ToManaged(iArray, count);
			}
			int* selectionMarkers = (int*)*(int*)((byte*)pFaceData + 12);
			if (selectionMarkers != null)
			{
				fd.m_selectionMarkers = Int32Array_ToManaged(selectionMarkers, count);
			}
			byte* bArray = (byte*)*(int*)((byte*)pFaceData + 16);
			if (bArray != null)
			{
				fd.m_visibility = UInt8Array_ToManaged(bArray, count);
			}
			OdCmEntityColor* entityColors = (OdCmEntityColor*)*(int*)((byte*)pFaceData + 4);
			if (entityColors != null)
			{
				fd.m_entityColors = CmEntityColorArray_ToManaged(entityColors, count);
			}
			OdGeVector3d* vArray = (OdGeVector3d*)*(int*)((byte*)pFaceData + 20);
			if (vArray != null)
			{
				fd.m_normals = GeVector3dArray_ToManaged(vArray, count);
			}
		}
		return fd;
	}

	/// <summary>
	/// Normals are read from offset 0 and entity colors from offset 8. Offset 4 is not read. A null
	/// block yields null.
	/// </summary>
	unsafe static internal Teigha.GraphicsInterface.VertexData GiVertexData_ToManaged(OdGiVertexData* pVertexData, int count)
	{
		Teigha.GraphicsInterface.VertexData vd = null;

		if (pVertexData != null) 
		{
			vd = new Teigha.GraphicsInterface.VertexData();

			OdCmEntityColor* cArray = (OdCmEntityColor*)*(int*)((byte*)pVertexData + 8);
			if (cArray != null)
			{
				vd.m_entityColors = CmEntityColorArray_ToManaged(cArray, count);
			}
			OdGeVector3d* vArray = (OdGeVector3d*)*(int*)pVertexData;
			if (vArray != null)
			{
				vd.m_normals = GeVector3dArray_ToManaged(vArray, count);
			}
		}
		return vd;
	}

	/// <summary>
	/// This only releases memory through odrxFree. Destruction is handled separately by the
	/// Destruct helpers below.
	/// </summary>
	unsafe static internal void  WorldGeometryImplDelete(void* p)
	{
		Module1.odrxFree(p);
	}

	/// <summary>
	/// Both this method and WorldGeometryImplDestruct cast their argument to
	/// OdMgGeometryForWorldGeometry and call the same destroy routine. Both types are therefore
	/// handled as if they start with that layout.
	/// </summary>
	unsafe static internal void  WorldGeometryDestruct(Teigha.GraphicsInterface.OdMgWorldGeometry* geometry)
	{
		Module1.MgGeometryForWorldGeometry_Destroy((Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry*)geometry);
	}

	unsafe static internal void WorldGeometryImplDestruct(WorldGeometryImpl* entry)
	{
		Module1.MgGeometryForWorldGeometry_Destroy((Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry*)entry);
	}

	unsafe static internal void  GiWorldGeometryDestruct(OdGiWorldGeometry* geometry)
	{
		Module1.RxObject_Destroy((OdRxObject*)geometry);
	}

	/// <summary>
	/// A count of 0 gives an empty array. A negative count makes the array allocation throw
	/// OverflowException.
	/// </summary>
	unsafe static internal short[] UInt16Array_ToManaged(ushort* source, int count)
	{
		short[] result = new short[count];

		for (int i = 0; i < count; i++)
		{
			result[i] = (short)source[i];
		}
		return result;
	}

	unsafe static internal Teigha.DatabaseServices.ObjectId[] DbObjectIdArray_ToManaged(OdDbObjectId** source, int count)
	{
		Teigha.DatabaseServices.ObjectId[] result = new Teigha.DatabaseServices.ObjectId[count];

		for (int i = 0; i < count; i++)
		{
			// Each element is a pointer to a native id. It is passed as an IntPtr to the ObjectId
			// constructor.
			result[i] = new Teigha.DatabaseServices.ObjectId(new IntPtr(source[i]));
		}
		return result;
	}

	/// <summary>
	/// Each 32-bit marker is widened into an IntPtr, and the sign is kept: -1 becomes an IntPtr
	/// with value -1.
	/// </summary>
	unsafe static internal IntPtr[] Int32Array_ToManaged(int* source, int count)
	{
		IntPtr[] result = new IntPtr[count];

		for (int i = 0; i < count; i++)
		{
			result[i] = new IntPtr(source[i]);
		}
		return result;
	}

	unsafe static internal byte[] UInt8Array_ToManaged(byte* source, int count)
	{
		byte[] result = new byte[count];

		for (int i = 0; i < count; i++) 
		{
			result[i] = source[i];
		}
		return result;
	}

	/// <summary>
	/// A moving pointer walks the native array. Each EntityColor is built from the address of the
	/// current element.
	/// </summary>
	unsafe static internal Teigha.Colors.EntityColor[] CmEntityColorArray_ToManaged(OdCmEntityColor* source, int count)
	{
		int i = 0;
		OdCmEntityColor* color = source;
		Teigha.Colors.EntityColor[] result = new Teigha.Colors.EntityColor[count];

		for (; i < count; i++, color++)
		{
			result[i] = new Teigha.Colors.EntityColor(color);
		}
		return result;
	}

	unsafe static internal Teigha.Geometry.Vector3d[] GeVector3dArray_ToManaged(OdGeVector3d* source, int count)
	{
		int i = 0;
		OdGeVector3d* vector = source;
		Teigha.Geometry.Vector3d[] result = new Teigha.Geometry.Vector3d[count];

		for (; i < count; i++, vector++)
		{
			// Each Vector3d is built from the address of the current native vector, one stride per
			// step.
			result[i] = new Teigha.Geometry.Vector3d(vector);
		}
		return result;
	}

	/// <summary>
	/// The components are written in place, and the same pointer is returned so the call can be
	/// used like a native constructor.
	/// </summary>
	unsafe static internal OdGeVector3d* GeVector3d_Construct(OdGeVector3d* vector, double xx, double yy, double zz)
	{
		OdGeVector3d* odGeVector3d = vector;
		odGeVector3d->x = xx;
		odGeVector3d->y = yy;
		odGeVector3d->z = zz;
		return odGeVector3d;
	}

	/// <summary>
	/// This builds the zero vector (0, 0) in place.
	/// </summary>
	unsafe static internal OdGeVector2d* GeVector2d_Construct(OdGeVector2d* vector)
	{
		OdGeVector2d* odGeVector2d = vector;
		odGeVector2d->x = 0.0;
		odGeVector2d->y = 0.0;
		return odGeVector2d;
	}

	/// <summary>
	/// The first word is cleared, and a growLength of 0 is replaced with 8; other values, including
	/// negative ones, pass through. The stored pointer is the buffer address plus 16, so the data
	/// begins 16 bytes into the allocation. For example, (4, 0) allocates with (4, 8).
	/// </summary>
	unsafe static internal xz* GeCurveSharedPtrArray_Construct(xz* array, uint physicalLength, int growLength)
	{
		*((int*) array) = 0;
		if (growLength == 0) 
		{
			growLength = 8;
		}
		*((int*) array) = ((int) Module1.ArrayXz_AllocateBuffer(physicalLength, growLength) + 16);
		return array;
	}

	/// <summary>
	/// The shared pointer is two 4-byte words: the object pointer at 0 and the counter pointer at
	/// 4. A non-null object gets a newly allocated 4-byte counter set to 1. A null object leaves
	/// the counter pointer at 0, so an empty pointer owns no counter.
	/// </summary>
	unsafe static internal OdGeCurve2dPtr* GeCurve2dSharedPtr_Construct(OdGeCurve2dPtr* smartPtr, OdGeCurve2d* pObject)
	{
		*(int*) ((byte*) smartPtr + 4) = 0;
		*((int*) smartPtr) = (int) pObject;
		if (pObject != null)
		{
			void* heap = odrxAlloc(4u);
			*(int*) ((byte*) smartPtr + 4) = (int) heap;
			*((int*) heap) = 1;
		}
		return smartPtr;
	}

	/// <summary>
	/// The entity is destroyed first and then freed only when bit 0 of flags is set; the pointer is
	/// returned either way. Flags 0 destroys in place, and flags 1 also frees. Each *_Delete here
	/// follows this pattern, except that GeCurveBoundary_Delete and GeInterval_Delete free with
	/// delete.
	/// </summary>
	unsafe static internal void* GeCurve2d_Delete(OdGeCurve2d* curve, uint flags)
	{
		Module1.GeEntity2d_Destroy((OdGeEntity2d*) curve);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(curve);
		}
		return curve;
	}

	/// <summary>
	/// This has the same two-word layout and counter rule as the 2D curve shared pointer.
	/// </summary>
	unsafe static internal OdGeCurve3dPtr* GeCurve3dSharedPtr_Construct(OdGeCurve3dPtr* smartPtr, OdGeCurve3d* pObject)
	{
		*(int*) ((byte*) smartPtr + 4) = 0;
		*((int*) smartPtr) = (int) pObject;
		if (pObject != null)
		{
			void* heap = odrxAlloc(4u);
			*(int*) ((byte*) smartPtr + 4) = (int) heap;
			*((int*) heap) = 1;
		}
		return smartPtr;
	}

	unsafe static internal void* GeCurve3d_Delete(OdGeCurve3d* curve, uint flags)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) curve);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(curve);
		}
		return curve;
	}

	/// <summary>
	/// Moves 8-byte shared pointers while allowing the source and destination ranges to overlap. If
	/// the destination lies above the source and inside its range, elements are assigned from last
	/// to first so that no unread source slot is overwritten. Any other case falls back to a
	/// forward copy.
	/// </summary>
	unsafe static internal void GeCurve3dSharedPtrAllocator_Move(OdGeCurve3dPtr* pDestination, OdGeCurve3dPtr* pSource, uint numObjects)
	{
		if ((uint) pDestination > (uint) pSource)
		{
			uint numObject = numObjects * 8;
			// Example: 3 objects span 24 bytes. With the destination 8 bytes above the source, the
			// destination is below the source end, so the backward path runs.
			if ((uint) pDestination < (uint) ((byte*) pSource + numObject))
			{
				if (numObjects != 0) 
				{
					OdGeCurve3dPtr* add = (OdGeCurve3dPtr*) ((byte*) pDestination + numObject);
					// This offset is negative here. Adding it to a destination slot gives the
					// matching source slot.
					int sourceOffset = (int) ((byte*) pSource - (byte*) pDestination);
					do
					{
						numObjects--;
						add = (OdGeCurve3dPtr*) ((byte*) add - 8);
						Module1.GeCurve3dSharedPtr_Assign(add, (OdGeCurve3dPtr*) ((byte*) add + sourceOffset));
					}
					while (numObjects != 0);
				}
				return;
			}
		}
		Module1.GeCurve3dSharedPtrAllocator_Copy(pDestination, pSource, numObjects);
	}

	unsafe static internal OdGeVector2d* GeVector2d_CopyConstruct(OdGeVector2d* vector, OdGeVector2d* vect)
	{
		OdGeVector2d* odGeVector2d = vector;
		odGeVector2d->x = vect->x;
		odGeVector2d->y = vect->y;
		return odGeVector2d;
	}

	/// <summary>
	/// This uses the same overlap rule for 16-byte 2D vectors, copying both doubles directly.
	/// Example: 2 vectors span 32 bytes, so a destination 16 bytes above the source overlaps and is
	/// copied backward.
	/// </summary>
	unsafe static internal void GeVector2dAllocator_Move(OdGeVector2d* pDestination, OdGeVector2d* pSource, uint numObjects)
	{
		byte* src;
		byte* dest;
		if ((uint) pDestination > (uint) pSource)
		{
			uint numBytes = numObjects * 16;
			byte* sourceEnd = (byte*) pSource + numBytes;
			if ((uint) pDestination < (uint) sourceEnd)
			{
				src = sourceEnd;
				dest = (byte*) pDestination + numBytes;
				while (numObjects != 0)
				{
					numObjects--;
					src -= 16;
					dest -= 16;
					*(double*) dest = *(double*) src;
					*(double*) (dest + 8) = *(double*) (src + 8);
				}
				return;
			}
		}
		src = (byte*) pSource;
		dest = (byte*) pDestination;
		while (numObjects != 0)
		{
			numObjects--;
			*(double*) dest = *(double*) src;
			*(double*) (dest + 8) = *(double*) (src + 8);
			src += 16;
			dest += 16;
		}
	}

	/// <summary>
	/// Copies the value only when pObject is non-null. The flag becomes true just before the try
	/// block ends normally, so the finally clause calls delete only if an exception leaves the try
	/// block.
	/// </summary>
	unsafe static internal void GeVector2dAllocator_Construct(OdGeVector2d* pObject, OdGeVector2d* value)
	{
		OdGeVector2d* odGeVector2d = pObject;
		bool flag = false;
		try 
		{
			if (pObject != null) 
			{
				pObject->x = value->x;
				pObject->y = value->y;
			}
			flag = true;
		}
		finally 
		{
			if (!flag) 
			{
				Module1.delete((void*) odGeVector2d, (void*) pObject);
			}
		}
	}

	unsafe static internal void GeBoundBlock2d_Destroy(OdGeBoundBlock2d* block)
	{
		Module1.GeEntity2d_Destroy((OdGeEntity2d*) block);
	}

	unsafe static internal void* GeLine2d_Delete(OdGeLine2d* line, uint flags)
	{
		Module1.GeEntity2d_Destroy((OdGeEntity2d*) line);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(line);
		}
		return line;
	}

	unsafe static internal void* GePlane_Delete(OdGePlane* plane, uint flags)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) plane);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(plane);
		}
		return plane;
	}

	unsafe static internal void GePlane_Destroy(OdGePlane* plane)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) plane);
	}

	unsafe static internal void* GeEntity3d_Delete(OdGeEntity3d* entity, uint flags)
	{
		Module1.GeEntity3d_Destroy(entity);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(entity);
		}
		return entity;
	}

	unsafe static internal void* GeLine3d_Delete(OdGeLine3d* line, uint flags)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) line);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(line);
		}
		return line;
	}

	unsafe static internal void* GeCurveBoundary_Delete(OdGeCurveBoundary* boundary, uint flags)
	{
		Module1.GeCurveBoundary_Destroy(boundary);
		if ((flags & 1U) != 0) 
		{
			Module1.delete((void*) boundary);
		}
		return boundary;
	}

	unsafe static internal void GePosition3d_Destroy(OdGePosition3d* position)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) position);
	}

	/// <summary>
	/// The default interval is built with a fixed tolerance of 1E-12.
	/// </summary>
	unsafe static internal void GeInterval_Construct(OdGeInterval* interval)
	{
		Module1.GeInterval_ConstructWithTolerance(interval, 1E-12);
	}

	unsafe static internal void* GeEntity2d_Delete(OdGeEntity2d* entity, uint flags)
	{
		Module1.GeEntity2d_Destroy(entity);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(entity);
		}
		return entity;
	}

	unsafe static internal void GeExternalSurface_Destroy(OdGeExternalSurface* surface)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) surface);
	}

	unsafe static internal void GeNurbCurve2d_Destroy(OdGeNurbCurve2d* curve)
	{
		Module1.GeEntity2d_Destroy((OdGeEntity2d*) curve);
	}

	unsafe static internal void* GeSurface_Delete(OdGeSurface* surface, uint flags)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) surface);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(surface);
		}
		return surface;
	}

	unsafe static internal void* GeInterval_Delete(OdGeInterval* interval, uint flags)
	{
		Module1.GeInterval_Destroy(interval);
		if ((flags & 1U) != 0) 
		{
			Module1.delete((void*) interval);
		}
		return interval;
	}

	/// <summary>
	/// Returns true when x lies in [-tol, tol], with both ends included. Because the test uses
	/// negated comparisons, a NaN x returns true. Example: with tol 1e-12, 1e-13 gives true and
	/// 2e-12 gives false.
	/// </summary>
	static internal bool OdZero(double x, double tol)
	{
		return !(x > tol) && !(x < -tol);
	}

	/// <summary>
	/// Applies the same inclusive test to x minus y. Example: 1.0 against 1.0000000000005 with tol
	/// 1e-12 gives a difference of about -5e-13, so the result is true.
	/// </summary>
	static internal bool OdEqual(double x, double y, double tol)
	{
		double difference = x - y;
		return !(difference > tol) && !(difference < -tol);
	}

	/// <summary>
	/// This is the Euclidean distance. Example: (3, 4) to (0, 0) gives 5.
	/// </summary>
	unsafe static internal double GePoint2d_DistanceTo(OdGePoint2d* point1, OdGePoint2d* point)
	{
		double y = point1->y - point->y;
		double x = point1->x - point->x;       
		return Math.Sqrt(x * x + y * y);
	}

	/// <summary>
	/// Each component of source is read before the matching component of result is written, so
	/// source and result may be the same point.
	/// </summary>
	unsafe static internal OdGePoint3d* GePoint3d_Multiply(OdGePoint3d* source, OdGePoint3d* result, double scale)
	{
		OdGePoint3d* odGePoint3d = result;
		OdGePoint3d* odGePoint3d1 = source;
		odGePoint3d->x = odGePoint3d1->x * scale;
		double y = odGePoint3d1->y;
		odGePoint3d->y = y * scale;
		double z = odGePoint3d1->z;
		odGePoint3d->z = z * scale;
		return odGePoint3d;
	}

	unsafe static internal OdGePoint3d* GePoint3d_MultiplyAssign(OdGePoint3d* point, double scale)
	{
		OdGePoint3d* odGePoint3d = point;
		double x = odGePoint3d->x;
		odGePoint3d->x = x * scale;
		double y = odGePoint3d->y;
		odGePoint3d->y = y * scale;
		double z = odGePoint3d->z;
		odGePoint3d->z = z * scale;
		return odGePoint3d;
	}

	/// <summary>
	/// There is no check on scale. A scale of 0 gives infinities, or NaN for a zero component,
	/// under IEEE division.
	/// </summary>
	unsafe static internal OdGePoint3d* GePoint3d_DivideAssign(OdGePoint3d* point, double scale)
	{
		OdGePoint3d* odGePoint3d = point;
		double x = odGePoint3d->x;
		odGePoint3d->x = x / scale;
		double y = odGePoint3d->y;
		odGePoint3d->y = y / scale;
		double z = odGePoint3d->z;
		odGePoint3d->z = z / scale;
		return odGePoint3d;
	}

	/// <summary>
	/// The vector is added into the point in place, and the same point is returned.
	/// </summary>
	unsafe static internal OdGePoint3d* GePoint3d_AddAssign(OdGePoint3d* point, OdGeVector3d* vect)
	{
		OdGePoint3d* odGePoint3d = point;
		OdGeVector3d* odGeVector3d = vect;
		OdGePoint3d* odGePoint3d1 = point;
		odGePoint3d->x = odGeVector3d->x + odGePoint3d1->x;
		double y = odGePoint3d1->y;
		double y1 = odGeVector3d->y;
		odGePoint3d->y = y1 + y;
		double z = odGePoint3d1->z;
		double z1 = odGeVector3d->z;
		odGePoint3d->z = z1 + z;
		return odGePoint3d;
	}

	unsafe static internal void GePointOnCurve2d_Destroy(OdGePointOnCurve2d* point)
	{
		Module1.GeEntity2d_Destroy((OdGeEntity2d*) point);
	}

	unsafe static internal void GePointOnCurve3d_Destroy(OdGePointOnCurve3d* point)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) point);
	}

	unsafe static internal void GePointOnSurface_Destroy(OdGePointOnSurface* point)
	{
		Module1.GeEntity3d_Destroy((OdGeEntity3d*) point);
	}

	/// <summary>
	/// Writes the scaled source into result and returns result. The same pointer may be passed for
	/// both, as with GePoint3d_Multiply.
	/// </summary>
	unsafe static internal OdGeVector3d* GeVector3d_Multiply(OdGeVector3d* source, OdGeVector3d* result, double scale)
	{
		OdGeVector3d* odGeVector3d = result;
		OdGeVector3d* odGeVector3d1 = source;
		odGeVector3d->x = odGeVector3d1->x * scale;
		double y = odGeVector3d1->y;
		odGeVector3d->y = y * scale;
		double z = odGeVector3d1->z;
		odGeVector3d->z = z * scale;
		return odGeVector3d;
	}

	/// <summary>
	/// As with the point version, a scale of 0 gives infinities or NaN.
	/// </summary>
	unsafe static internal OdGeVector3d* GeVector3d_DivideAssign(OdGeVector3d* vector, double scale)
	{
		OdGeVector3d* odGeVector3d = vector;
		double x = odGeVector3d->x;
		odGeVector3d->x = x / scale;
		double y = odGeVector3d->y;
		odGeVector3d->y = y / scale;
		double z = odGeVector3d->z;
		odGeVector3d->z = z / scale;
		return odGeVector3d;
	}

	/// <summary>
	/// Adds vect into vector in place, writes the same sum to result and returns result. Example:
	/// vector (1, 2, 3) plus vect (4, 5, 6) leaves both vector and result at (5, 7, 9).
	/// </summary>
	unsafe static internal OdGeVector3d* GeVector3d_AddAssign(OdGeVector3d* vector, OdGeVector3d* result, OdGeVector3d* vect)
	{
		OdGeVector3d* odGeVector3d = vector;
		OdGeVector3d* odGeVector3d1 = vect;
		double num = odGeVector3d1->z + odGeVector3d->z;
		odGeVector3d->z = num;
		double y = odGeVector3d1->y + odGeVector3d->y;
		odGeVector3d->y = y;
		double x = odGeVector3d1->x + odGeVector3d->x;
		odGeVector3d->x = x;
		OdGeVector3d* odGeVector3d2 = result;
		odGeVector3d2->x = x;
		odGeVector3d2->y = y;
		odGeVector3d2->z = num;
		return odGeVector3d2;
	}

	/// <summary>
	/// New and Delete map onto odrxAlloc and odrxFree. Memory from one should be released with the
	/// other.
	/// </summary>
	unsafe static internal void* RxHeap_New(uint s)
	{
		return odrxAlloc(s);
	}

	unsafe static internal void RxHeap_Delete(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal void DbAuditInfo_Destroy(OdDbAuditInfo* auditInfo)
	{
		Module1.AuditInfo_Destroy((OdAuditInfo*) auditInfo);
	}

	/// <summary>
	/// The data pointer is shared rather than duplicated, and the counter 16 bytes before the data
	/// is incremented. Both arrays then point at one buffer that holds one more reference.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	unsafe static internal DbObjectIdArray* DbObjectIdArray_CopyConstruct(DbObjectIdArray* target, DbObjectIdArray* source)
	{
		int data = *((int*) source);
		*((int*) target) = data;
		Module1.RefCounterIncrement((OdRefCounter*) (data - 16));
		return target;
	}

	/// <summary>
	/// All four 32-bit fields are set to -1.
	/// </summary>
	unsafe static internal OdCellRange* CellRange_Construct(OdCellRange* range)
	{
		*((int*) range) = -1;
		*(int*) ((byte*) range + 4) = -1;
		*(int*) ((byte*) range + 8) = -1;
		*(int*) ((byte*) range + 12) = -1;
		return range;
	}

	/// <summary>
	/// The field order is top row at 0, left column at 4, bottom row at 8 and right column at 12.
	/// </summary>
	unsafe static internal Teigha.DatabaseServices.ToOdCellRange* ToOdCellRange_Construct(Teigha.DatabaseServices.ToOdCellRange* range, Teigha.DatabaseServices.CellRange managed)
	{
		*(int*) range = managed.mnTopRow;
		*(int*) ((byte*) range + 4) = managed.mnLeftColumn;
		*(int*) ((byte*) range + 8) = managed.mnBottomRow;
		*(int*) ((byte*) range + 12) = managed.mnRightColumn;
		return range;
	}

	unsafe static internal void DbDatabaseReactor_Destroy(OdDbDatabaseReactor* reactor)
	{
		Module1.RxObject_Destroy((OdRxObject*) reactor);
	}

	unsafe static internal void EditorReactor_Destroy(OdEditorReactor* reactor)
	{
		Module1.RxObject_Destroy((OdRxObject*) reactor);
	}

	unsafe static internal void RxEventReactor_Destroy(OdRxEventReactor* reactor)
	{
		Module1.RxObject_Destroy((OdRxObject*) reactor);
	}

	/// <summary>
	/// The end iterator points at the map's head node, which is read from offset 4 of the map.
	/// </summary>
	unsafe static internal std.DatabaseMapTreeIterator* DatabaseMap_End(std.DatabaseMap* tree, std.DatabaseMapTreeIterator* result)
	{
		*((int*) result) = *(int*) ((byte*) tree + 4);
		return result;
	}

	/// <summary>
	/// Both reactor implementation types keep their reference counter at offset 24.
	/// </summary>
	unsafe static internal void DatabaseReactorImpl_AddRef(DatabaseReactorImplObject* reactor)
	{
		Module1.RefCounterIncrement((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal int DatabaseReactorImpl_NumRefs(DatabaseReactorImplObject* reactor)
	{
		return Module1.RefCounterValue((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal void UnMgdDatabaseEventImpl_AddRef(UnMgdDatabaseEventImplObject* reactor)
	{
		Module1.RefCounterIncrement((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal int UnMgdDatabaseEventImpl_NumRefs(UnMgdDatabaseEventImplObject* reactor)
	{
		return Module1.RefCounterValue((OdRefCounter*) ((byte*) reactor + 24));
	}

	/// <summary>
	/// Two iterators are equal when they hold the same node pointer.
	/// </summary>
	unsafe static internal bool DatabaseMapIterator_Equals(std.DatabaseMapIterator* iterator, std.DatabaseMapIterator* _Right)
	{
		return *(int*) iterator == *(int*) _Right;
	}

	unsafe static internal void DatabaseMap_FreeHeadNode(std.zg* holder)
	{
		Module1.delete((void*) *(int*) ((byte*) holder + 4));
	}

	unsafe static internal OdDbDatabase** DatabaseMapNode_Value(std.DatabaseMapTreeNode._Node* _Pnode)
	{
		return (OdDbDatabase**) ((byte*) _Pnode + 12);
	}

	/// <summary>
	/// Keys are compared as unsigned 32-bit pointer values, so the map is ordered by database
	/// address.
	/// </summary>
	unsafe static internal bool DatabasePtrLess_Compare(std.DatabasePointerLess* comparer, OdDbDatabase** _Left, OdDbDatabase** _Right)
	{
		return (uint) *(int*) _Left < (uint) *(int*) _Right;
	}

	unsafe static internal void DatabaseReactorImpl_Delete(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal void UnMgdDatabaseEventImpl_Delete(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal std.DatabaseMapTreeNode._Node* DatabaseMapIterator_Node(std.DatabaseMapConstIterator* iterator)
	{
		return (std.DatabaseMapTreeNode._Node*) *(int*) iterator;
	}

	unsafe static internal void UnMgdDatabaseEventImpl_Destroy(UnMgdDatabaseEventImplObject* reactor)
	{
		Module1.CUnMgdDatabaseEventImpl_Destroy((Teigha.DatabaseServices.CUnMgdDatabaseEventImpl*) reactor);
	}

	unsafe static internal void DatabaseMapNodeAllocator_Deallocate(std.DatabaseMapNodeAllocator* allocator, std.DatabaseMapTreeNode._Node* _Ptr, uint __unnamed001)
	{
		Module1.delete((void*) _Ptr);
	}

	/// <summary>
	/// Frees every node under _Rootnode until the nil sentinel is reached, which is when the byte
	/// at offset 21 is nonzero. The right subtree is erased recursively and the left chain is
	/// walked in a loop. The left child is read before the current node is deleted, because reading
	/// it after delete would touch freed memory.
	/// </summary>
	unsafe static internal void DatabaseMap_EraseSubtree(std.DatabaseMap* tree, std.DatabaseMapTreeNode._Node* _Rootnode)
	{
		std.DatabaseMapTreeNode._Node* _Node1 = _Rootnode;
		if (*((sbyte*) _Node1 + 21) == 0)
		{
			do
			{
				Module1.DatabaseMap_EraseSubtree(tree, (std.DatabaseMapTreeNode._Node*) *(int*) ((byte*) _Node1 + 8));
				_Node1 = (std.DatabaseMapTreeNode._Node*) *(int*) _Node1;
				Module1.delete((void*) _Rootnode);
				_Rootnode = _Node1;
			}
			while (*((sbyte*) _Node1 + 21) == 0);
		}
	}

	unsafe static internal std.DatabaseMapTreeNode._Node** DatabaseMap_Rightmost(std.DatabaseMap* tree)
	{
		// Returns the address of the head node's right field, which holds the rightmost node.
		return (std.DatabaseMapTreeNode._Node**) (*(int*) ((byte*) tree + 4) + 8);
	}

	unsafe static internal std.DatabaseMapTreeNode._Node** DatabaseMap_Root(std.DatabaseMap* tree)
	{
		// Returns the address of the head node's parent field, which holds the root.
		return (std.DatabaseMapTreeNode._Node**) (*(int*) ((byte*) tree + 4) + 4);
	}

	unsafe static internal sbyte* DatabaseMapNode_Color(std.DatabaseMapTreeNode._Node* _Pnode)
	{
		// The node layout is left child at 0, parent at 4, right child at 8, value at 12, color
		// byte at 20 and nil flag byte at 21.
		return (sbyte*) ((byte*) _Pnode + 20);
	}

	unsafe static internal sbyte* DatabaseMapNode_IsNil(std.DatabaseMapTreeNode._Node* _Pnode)
	{
		return (sbyte*) ((byte*) _Pnode + 21);
	}

	unsafe static internal std.DatabaseMapTreeNode._Node** DatabaseMapNode_Left(std.DatabaseMapTreeNode._Node* _Pnode)
	{
		return (std.DatabaseMapTreeNode._Node**) _Pnode;
	}

	unsafe static internal std.DatabaseMapTreeNode._Node** DatabaseMapNode_Parent(std.DatabaseMapTreeNode._Node* _Pnode)
	{
		return (std.DatabaseMapTreeNode._Node**) ((byte*) _Pnode + 4);
	}

	unsafe static internal std.DatabaseMapTreeNode._Node** DatabaseMapNode_Right(std.DatabaseMapTreeNode._Node* _Pnode)
	{
		return (std.DatabaseMapTreeNode._Node**) ((byte*) _Pnode + 8);
	}

	unsafe static internal std.DatabaseMapIterator* DatabaseMapIterator_Increment(std.DatabaseMapIterator* iterator)
	{
		Module1.DatabaseMapConstIterator_Increment((std.DatabaseMapConstIterator*) iterator);
		return iterator;
	}

	unsafe static internal OdDbDatabase** DatabaseMap_KeyOfValue(std.DatabaseMapPair* _Val)
	{
		return (OdDbDatabase**) _Val;
	}

	/// <summary>
	/// Swaps two signed bytes through a temporary.
	/// </summary>
	unsafe static internal void Std_SwapChar(sbyte* _Left, sbyte* _Right)
	{
		sbyte left = *_Left;
		*_Left = *_Right;
		*_Right = left;
	}

	unsafe static internal std.DatabaseMapIterator* DatabaseMapIterator_Decrement(std.DatabaseMapIterator* iterator)
	{
		Module1.DatabaseMapConstIterator_Decrement((std.DatabaseMapConstIterator*) iterator);
		return iterator;
	}

	/// <summary>
	/// Copies the pair's two 4-byte words when _Pdest is non-null. The finally clause calls delete
	/// only if the copy throws.
	/// </summary>
	unsafe static internal void DatabaseMapAllocator_Construct(std.DatabaseMapPairAllocator* _Alval, std.DatabaseMapPair* _Pdest, std.DatabaseMapPair* _Src)
	{
		std.DatabaseMapPair* memory = _Pdest;
		bool flag = false;
		try 
		{
			if (_Pdest != null) 
			{
				*(int*) _Pdest = *(int*) _Src;
				*(int*) ((byte*) _Pdest + 4) = *(int*) ((byte*) _Src + 4);
			}
			flag = true;
		}
		finally 
		{
			if (!flag) 
			{
				Module1.delete((void*) memory, (void*) _Pdest);
			}
		}
	}

	/// <summary>
	/// Reads a 64-bit value 16 bytes into the reactor and converts it to a GCHandle whose target
	/// must be a CMgdDatabaseEventImpl. The delegate is invoked only when it is set. It receives a
	/// Database wrapper built with false and an ObjectEventArgs around the object, which is wrapped
	/// by RXObject.Create and cast to DBObject.
	/// </summary>
	unsafe static internal void DatabaseReactor_ObjectAppended(Teigha.DatabaseServices.CDatabaseReactorImpl* reactor, OdDbDatabase* pDb, OdDbObject* pObject) 
	{
		IntPtr p = new System.IntPtr(*(long*) ((byte*) reactor + 16));
		System.Runtime.InteropServices.GCHandle pinHand = (System.Runtime.InteropServices.GCHandle) p;

		Object obj = pinHand.Target;
		if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectAppendedEvent != null)
			((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectAppendedEvent(
				new Database(new IntPtr(pDb), false), new ObjectEventArgs((DBObject)RXObject.Create((OdRxObject*) pObject)));
	}

	/// <summary>
	/// Same flow as the appended callback, but it raises the unappended delegate.
	/// </summary>
	unsafe static internal void DatabaseReactor_ObjectUnappended(Teigha.DatabaseServices.CDatabaseReactorImpl* reactor, OdDbDatabase* pDb, OdDbObject* pObject) 
	{
		IntPtr p = new System.IntPtr(*(long*) ((byte*) reactor + 16));
		System.Runtime.InteropServices.GCHandle pinHand = (System.Runtime.InteropServices.GCHandle) p;

		Object obj = pinHand.Target;
		if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectUnappendedEvent != null)
			((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectUnappendedEvent(
				new Database(new IntPtr(pDb), false), new ObjectEventArgs((DBObject)RXObject.Create((OdRxObject*) pObject)));
	}

	/// <summary>
	/// Same flow as the appended callback, but it raises the reappended delegate.
	/// </summary>
	unsafe static internal void DatabaseReactor_ObjectReappended(Teigha.DatabaseServices.CDatabaseReactorImpl* reactor, OdDbDatabase* pDb, OdDbObject* pObject) 
	{
		IntPtr p = new System.IntPtr(*(long*) ((byte*) reactor + 16));
		System.Runtime.InteropServices.GCHandle pinHand = (System.Runtime.InteropServices.GCHandle) p;

		Object obj = pinHand.Target;
		if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectReappendedEvent != null)
			((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectReappendedEvent(
				new Database(new IntPtr(pDb), false), new ObjectEventArgs((DBObject)RXObject.Create((OdRxObject*) pObject)));
	}
}
