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
	unsafe static internal void  hqh(Teigha.GraphicsInterface.xt* geometry, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint)
	{
		Teigha.Geometry.Point3d point2 = new Teigha.Geometry.Point3d(secondPoint);
		Teigha.Geometry.Point3d point1 = new Teigha.Geometry.Point3d(firstPoint);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).Xline(point1, point2);
	}

	/// <summary>
	/// Ray processing.
	/// </summary>
	/// <param name="basePoint"> Base point.</param>
	/// <param name="throughPoint"> Through point.</param>
	unsafe static internal void  hqi(Teigha.GraphicsInterface.xt* geometry, OdGePoint3d* basePoint, OdGePoint3d* throughPoint)
	{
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
	unsafe static internal void  hql(Teigha.GraphicsInterface.xt* geometry, OdGiDrawable* pDrawable)
	{
		IntPtr drawablePtr = new IntPtr((void*)pDrawable);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).Draw((Teigha.GraphicsInterface.Drawable)(object)RXObject.Create(drawablePtr, false));
	}

	/// <summary>
	/// Complex extrusions clipping support.
	/// </summary>
	/// <param name="pBoundary"> Boundary.</param>
	unsafe static internal void  hqm(Teigha.GraphicsInterface.xt* geometry, OdGiClipBoundary* pBoundary)
	{
		IntPtr boundaryPtr = new IntPtr((void*)pBoundary);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).PushClipBoundary(new Teigha.GraphicsInterface.ClipBoundary(boundaryPtr, false));
	}

	/// <summary>
	/// Complex extrusions clipping support.
	/// </summary>
	unsafe static internal void  hqn(Teigha.GraphicsInterface.xt* geometry)
	{
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).PopClipBoundary();
	}

	/// <summary>
	/// Worldline processing.
	/// </summary>
	/// <param name="points"> Start point followed by end point.</param>
	unsafe static internal void  hqo(Teigha.GraphicsInterface.xt* geometry, OdGePoint3d* points)
	{
		Teigha.Geometry.Point3d point2 = new Teigha.Geometry.Point3d((OdGePoint3d*)((byte*)points + 24));
		Teigha.Geometry.Point3d point1 = new Teigha.Geometry.Point3d(points);
		IntPtr handlePtr = *(IntPtr*)((byte*)geometry + 8);
		GCHandle handle = (GCHandle)handlePtr;
		((Teigha.GraphicsInterface.Geometry)handle.Target).WorldLine(point1, point2);
	}

	/// <summary>
	/// Increases number of references to this object.
	/// </summary>
	unsafe static internal void  hqp(xu* entry)
	{
		Module1.ksu((OdRefCounter*)((byte*)entry + 8));
	}

	/// <summary>
	/// Decrease number of references to this object.
	/// </summary>
	unsafe static internal int hqr(xu* entry)
	{
		return Module1.kst((OdRefCounter*)((byte*)entry + 8));
	}

	unsafe static internal Teigha.GraphicsInterface.EdgeData hqu(OdGiEdgeData* pEdgeData, int N)
	{
		Teigha.GraphicsInterface.EdgeData ed = null;

		if (pEdgeData != null)
		{
			ed = new Teigha.GraphicsInterface.EdgeData();

			ushort* cArray = (ushort*)*(int*)pEdgeData;
			if (cArray != null)
			{
				ed.m_colors = hrh(cArray, N);
			}
			OdDbObjectId** iArray = (OdDbObjectId**)*(int*)((byte*)pEdgeData + 8);
			if (iArray != null)
			{
				ed.m_layers = hri(iArray, N);
			}
			OdDbObjectId** iArray1 = (OdDbObjectId**)*(int*)((byte*)pEdgeData + 12);
			if (iArray1 != null)
			{
				ed.m_linetypes = hri(iArray1, N);
			}
			int* iArray2 = (int*)*(int*)((byte*)pEdgeData + 16);
			if (iArray2 != null)
			{
				ed.m_selectionMarkers = hrj(iArray2, N);
			}
			byte* bArray = (byte*)*(int*)((byte*)pEdgeData + 20);
			if (bArray != null)
			{
				ed.m_visibility = hrk(bArray, N);
			}
			OdCmEntityColor* cArray1 = (OdCmEntityColor*)*(int*)((byte*)pEdgeData + 4);
			if (cArray1 != null)
			{
				ed.m_entityColors = hrl(cArray1, N);
			}
		}
		return ed;
	}

	unsafe static internal Teigha.GraphicsInterface.FaceData hqv(OdGiFaceData* pFaceData, int N)
	{
		Teigha.GraphicsInterface.FaceData fd = null;

		if (pFaceData != null)
		{
			fd = new Teigha.GraphicsInterface.FaceData();

			ushort* cArray = (ushort*)*(int*)pFaceData;
			if (cArray != null)
			{
				fd.m_colors = hrh(cArray, N);
			}
			OdDbObjectId** iArray = (OdDbObjectId**)*(int*)((byte*)pFaceData + 8);
			if (iArray != null)
			{
				fd.m_layers = hri(iArray, N);
			}
			int* iArray1 = (int*)*(int*)((byte*)pFaceData + 12);
			if (iArray1 != null)
			{
				fd.m_selectionMarkers = hrj(iArray1, N);
			}
			byte* bArray = (byte*)*(int*)((byte*)pFaceData + 16);
			if (bArray != null)
			{
				fd.m_visibility = hrk(bArray, N);
			}
			OdCmEntityColor* cArray1 = (OdCmEntityColor*)*(int*)((byte*)pFaceData + 4);
			if (cArray1 != null)
			{
				fd.m_entityColors = hrl(cArray1, N);
			}
			OdGeVector3d* vArray = (OdGeVector3d*)*(int*)((byte*)pFaceData + 20);
			if (vArray != null)
			{
				fd.m_normals = hrm(vArray, N);
			}
		}
		return fd;
	}

	unsafe static internal Teigha.GraphicsInterface.VertexData hqw(OdGiVertexData* pVertexData, int N)
	{
		Teigha.GraphicsInterface.VertexData vd = null;

		if (pVertexData != null) 
		{
			vd = new Teigha.GraphicsInterface.VertexData();

			OdCmEntityColor* cArray = (OdCmEntityColor*)*(int*)((byte*)pVertexData + 8);
			if (cArray != null)
			{
				vd.m_entityColors = hrl(cArray, N);
			}
			OdGeVector3d* vArray = (OdGeVector3d*)*(int*)pVertexData;
			if (vArray != null)
			{
				vd.m_normals = hrm(vArray, N);
			}
		}
		return vd;
	}

	unsafe static internal void  hqx(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal void  hqz(Teigha.GraphicsInterface.OdMgWorldGeometry* geometry)
	{
		Module1.hrd((Teigha.GraphicsInterface.xt*)geometry);
	}

	unsafe static internal void hra(xu* entry)
	{
		Module1.hrd((Teigha.GraphicsInterface.xt*)entry);
	}

	unsafe static internal void  hrf(OdGiWorldGeometry* geometry)
	{
		Module1.ksw((OdRxObject*)geometry);
	}

	unsafe static internal short[] hrh(ushort* ua, int N)
	{
		int numElement = N;
		short[] m_array = new short[numElement];

		for (int i = 0; i < N; i++)
		{
			m_array[i] = (short)ua[i];
		}
		return m_array;
	}

	unsafe static internal Teigha.DatabaseServices.ObjectId[] hri(OdDbObjectId** ua, int N)
	{
		int numElement = N;
		Teigha.DatabaseServices.ObjectId[] m_array = new Teigha.DatabaseServices.ObjectId[numElement];

		for (int i = 0; i < N; i++)
		{
			m_array[i] = new Teigha.DatabaseServices.ObjectId(new IntPtr(ua[i]));
		}
		return m_array;
	}

	unsafe static internal IntPtr[] hrj(int* ua, int N)
	{
		int numElement = N;
		IntPtr[] m_array = new IntPtr[numElement];

		for (int i = 0; i < N; i++)
		{
			m_array[i] = new IntPtr(ua[i]);
		}
		return m_array;
	}

	unsafe static internal byte[] hrk(byte* ua, int N)
	{
		int numElement = N;
		byte[] m_array = new byte[numElement];

		for (int i = 0; i < N; i++) 
		{
			m_array[i] = ua[i];
		}
		return m_array;
	}

	unsafe static internal Teigha.Colors.EntityColor[] hrl(OdCmEntityColor* ua, int N)
	{
		int i = 0;
		OdCmEntityColor* cAr = ua;
		int numElement = N;
		Teigha.Colors.EntityColor[] m_array = new Teigha.Colors.EntityColor[numElement];

		for (; i < N; i++, cAr++)
		{
			m_array[i] = new Teigha.Colors.EntityColor(cAr);
		}
		return m_array;
	}

	unsafe static internal Teigha.Geometry.Vector3d[] hrm(OdGeVector3d* ua, int N)
	{
		int i = 0;
		OdGeVector3d* cAr = ua;
		int numElement = N;
		Teigha.Geometry.Vector3d[] m_array = new Teigha.Geometry.Vector3d[numElement];

		for (; i < N; i++, cAr++)
		{
			m_array[i] = new Teigha.Geometry.Vector3d(cAr);
		}
		return m_array;
	}

	unsafe static internal OdGeVector3d* fdz(OdGeVector3d* vector, double xx, double yy, double zz)
	{
		OdGeVector3d* odGeVector3d = vector;
		odGeVector3d->x = xx;
		odGeVector3d->y = yy;
		odGeVector3d->z = zz;
		return odGeVector3d;
	}

	unsafe static internal OdGeVector2d* hrq(OdGeVector2d* vector)
	{
		OdGeVector2d* odGeVector2d = vector;
		odGeVector2d->x = 0.0;
		odGeVector2d->y = 0.0;
		return odGeVector2d;
	}

	unsafe static internal xz* hrx(xz* array, uint physicalLength, int growLength)
	{
		xz* xzPtr = array;
		*((int*) array) = 0;
		if (growLength == 0) 
		{
			growLength = 8;
		}
		*((int*) array) = ((int) Module1.hsd(physicalLength, growLength) + 16);
		return xzPtr;
	}

	unsafe static internal ya* hrz(ya* smartPtr, OdGeCurve2d* pObject)
	{
		ya* yaPtr = smartPtr;
		*(int*) ((byte*) smartPtr + 4) = 0;
		*((int*) smartPtr) = (int) pObject;
		if (pObject != null)
		{
			void* heap = odrxAlloc(4u);
			*(int*) ((byte*) smartPtr + 4) = (int) heap;
			*((int*) heap) = 1;
		}
		return yaPtr;
	}

	unsafe static internal void* hsc(OdGeCurve2d* curve, uint flags)
	{
		Module1.nnq((OdGeEntity2d*) curve);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(curve);
		}
		return curve;
	}

	unsafe static internal yb* hsm(yb* smartPtr, OdGeCurve3d* pObject)
	{
		yb* ybPtr = smartPtr;
		*(int*) ((byte*) smartPtr + 4) = 0;
		*((int*) smartPtr) = (int) pObject;
		if (pObject != null)
		{
			void* heap = odrxAlloc(4u);
			*(int*) ((byte*) smartPtr + 4) = (int) heap;
			*((int*) heap) = 1;
		}
		return ybPtr;
	}

	unsafe static internal void* hso(OdGeCurve3d* curve, uint flags)
	{
		Module1.nhy((OdGeEntity3d*) curve);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(curve);
		}
		return curve;
	}

	unsafe static internal void hsu(yb* pDestination, yb* pSource, uint numObjects)
	{
		if ((uint) pDestination > (uint) pSource)
		{
			uint numObject = numObjects * 8;
			if ((uint) pDestination < (uint) ((byte*) pSource + numObject))
			{
				if (numObjects != 0) 
				{
					yb* add = (yb*) ((byte*) pDestination + numObject);
					int num = (int) ((byte*) pSource - (byte*) pDestination);
					do
					{
						numObjects--;
						add = (yb*) ((byte*) add - 8);
						Module1.hsw(add, (yb*) ((byte*) add + num));
					}
					while (numObjects != 0);
				}
				return;
			}
		}
		Module1.hsz(pDestination, pSource, numObjects);
	}

	unsafe static internal OdGeVector2d* htc(OdGeVector2d* vector, OdGeVector2d* vect)
	{
		OdGeVector2d* odGeVector2d = vector;
		odGeVector2d->x = vect->x;
		odGeVector2d->y = vect->y;
		return odGeVector2d;
	}

	unsafe static internal void htj(OdGeVector2d* pDestination, OdGeVector2d* pSource, uint numObjects)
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

	unsafe static internal void htn(OdGeVector2d* pObject, OdGeVector2d* value)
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

	unsafe static internal void htp(OdGeBoundBlock2d* block)
	{
		Module1.nnq((OdGeEntity2d*) block);
	}

	unsafe static internal void* htq(OdGeLine2d* line, uint flags)
	{
		Module1.nnq((OdGeEntity2d*) line);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(line);
		}
		return line;
	}

	unsafe static internal void* hup(OdGePlane* plane, uint flags)
	{
		Module1.nhy((OdGeEntity3d*) plane);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(plane);
		}
		return plane;
	}

	unsafe static internal void huq(OdGePlane* plane)
	{
		Module1.nhy((OdGeEntity3d*) plane);
	}

	unsafe static internal void* hur(OdGeEntity3d* entity, uint flags)
	{
		Module1.nhy(entity);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(entity);
		}
		return entity;
	}

	unsafe static internal void* hus(OdGeLine3d* line, uint flags)
	{
		Module1.nhy((OdGeEntity3d*) line);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(line);
		}
		return line;
	}

	unsafe static internal void* hvj(OdGeCurveBoundary* boundary, uint flags)
	{
		Module1.ntq(boundary);
		if ((flags & 1U) != 0) 
		{
			Module1.delete((void*) boundary);
		}
		return boundary;
	}

	unsafe static internal void hvk(OdGePosition3d* position)
	{
		Module1.nhy((OdGeEntity3d*) position);
	}

	unsafe static internal void hwb(OdGeInterval* interval)
	{
		Module1.npt(interval, 1E-12);
	}

	unsafe static internal void* hwc(OdGeEntity2d* entity, uint flags)
	{
		Module1.nnq(entity);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(entity);
		}
		return entity;
	}

	unsafe static internal void hwd(OdGeExternalSurface* surface)
	{
		Module1.nhy((OdGeEntity3d*) surface);
	}

	unsafe static internal void hwe(OdGeNurbCurve2d* curve)
	{
		Module1.nnq((OdGeEntity2d*) curve);
	}

	unsafe static internal void* hwf(OdGeSurface* surface, uint flags)
	{
		Module1.nhy((OdGeEntity3d*) surface);
		if ((flags & 1U) != 0) 
		{
			Module1.odrxFree(surface);
		}
		return surface;
	}

	unsafe static internal void* hwg(OdGeInterval* interval, uint flags)
	{
		Module1.nut(interval);
		if ((flags & 1U) != 0) 
		{
			Module1.delete((void*) interval);
		}
		return interval;
	}

	static internal bool OdZero(double x, double tol)
	{
		return !(x > tol) && !(x < -tol);
	}

	static internal bool OdEqual(double x, double y, double tol)
	{
		double num = x - y;
		return !(num > tol) && !(num < -tol);
	}

	unsafe static internal double hwt(OdGePoint2d* point1, OdGePoint2d* point)
	{
		double y = point1->y - point->y;
		double x = point1->x - point->x;       
		return Math.Sqrt(x * x + y * y);
	}

	unsafe static internal OdGePoint3d* hwu(OdGePoint3d* source, OdGePoint3d* result, double scale)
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

	unsafe static internal OdGePoint3d* hwv(OdGePoint3d* point, double scale)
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

	unsafe static internal OdGePoint3d* hww(OdGePoint3d* point, double scale)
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

	unsafe static internal OdGePoint3d* hwx(OdGePoint3d* point, OdGeVector3d* vect)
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

	unsafe static internal void hwy(OdGePointOnCurve2d* point)
	{
		Module1.nnq((OdGeEntity2d*) point);
	}

	unsafe static internal void hwz(OdGePointOnCurve3d* point)
	{
		Module1.nhy((OdGeEntity3d*) point);
	}

	unsafe static internal void hxa(OdGePointOnSurface* point)
	{
		Module1.nhy((OdGeEntity3d*) point);
	}

	unsafe static internal OdGeVector3d* hxc(OdGeVector3d* source, OdGeVector3d* result, double scale)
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

	unsafe static internal OdGeVector3d* hxd(OdGeVector3d* vector, double scale)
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

	unsafe static internal OdGeVector3d* hxe(OdGeVector3d* vector, OdGeVector3d* result, OdGeVector3d* vect)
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

	unsafe static internal void* hxj(uint s)
	{
		return odrxAlloc(s);
	}

	unsafe static internal void hxk(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal void hyi(OdDbAuditInfo* auditInfo)
	{
		Module1.opm((OdAuditInfo*) auditInfo);
	}

	[System.Runtime.CompilerServices.SpecialName]
	unsafe static internal cd* fks(cd* target, cd* source)
	{
		int data = *((int*) source);
		*((int*) target) = data;
		Module1.ksu((OdRefCounter*) (data - 16));
		return target;
	}

	unsafe static internal OdCellRange* hyx(OdCellRange* range)
	{
		OdCellRange* odCellRange = range;
		*((int*) range) = -1;
		*(int*) ((byte*) range + 4) = -1;
		*(int*) ((byte*) range + 8) = -1;
		*(int*) ((byte*) range + 12) = -1;
		return odCellRange;
	}

	unsafe static internal Teigha.DatabaseServices.ToOdCellRange* hyy(Teigha.DatabaseServices.ToOdCellRange* range, Teigha.DatabaseServices.CellRange managed)
	{
		Teigha.DatabaseServices.ToOdCellRange* toOdCellRange0 = range;
		*(int*) range = managed.mnTopRow;
		*(int*) ((byte*) range + 4) = managed.mnLeftColumn;
		*(int*) ((byte*) range + 8) = managed.mnBottomRow;
		*(int*) ((byte*) range + 12) = managed.mnRightColumn;
		return toOdCellRange0;
	}

	unsafe static internal void hzi(OdDbDatabaseReactor* reactor)
	{
		Module1.ksw((OdRxObject*) reactor);
	}

	unsafe static internal void hzl(OdEditorReactor* reactor)
	{
		Module1.ksw((OdRxObject*) reactor);
	}

	unsafe static internal void hzo(OdRxEventReactor* reactor)
	{
		Module1.ksw((OdRxObject*) reactor);
	}

	unsafe static internal std.yn* hzw(std.yu* tree, std.yn* result)
	{
		*((int*) result) = *(int*) ((byte*) tree + 4);
		return result;
	}

	unsafe static internal void hzy(yv* reactor)
	{
		Module1.ksu((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal int iaa(yv* reactor)
	{
		return Module1.kst((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal void iad(yx* reactor)
	{
		Module1.ksu((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal int iaf(yx* reactor)
	{
		return Module1.kst((OdRefCounter*) ((byte*) reactor + 24));
	}

	unsafe static internal bool iai(std.ym* iterator, std.ym* _Right)
	{
		return *(int*) iterator == *(int*) _Right;
	}

	unsafe static internal void iaj(std.zg* holder)
	{
		Module1.delete((void*) *(int*) ((byte*) holder + 4));
	}

	unsafe static internal OdDbDatabase** iak(std.zh._Node* _Pnode)
	{
		return (OdDbDatabase**) ((byte*) _Pnode + 12);
	}

	unsafe static internal bool ial(std.yp* comparer, OdDbDatabase** _Left, OdDbDatabase** _Right)
	{
		return (uint) *(int*) _Left < (uint) *(int*) _Right;
	}

	unsafe static internal void iam(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal void iao(void* p)
	{
		Module1.odrxFree(p);
	}

	unsafe static internal std.zh._Node* iap(std.za* iterator)
	{
		return (std.zh._Node*) *(int*) iterator;
	}

	unsafe static internal void iat(yx* reactor)
	{
		Module1.hzm((Teigha.DatabaseServices.CUnMgdDatabaseEventImpl*) reactor);
	}

	unsafe static internal void iay(std.zi* allocator, std.zh._Node* _Ptr, uint __unnamed001)
	{
		Module1.delete((void*) _Ptr);
	}

	unsafe static internal void iaz(std.yu* tree, std.zh._Node* _Rootnode)
	{
		std.zh._Node* _Node1 = _Rootnode;
		if (*((sbyte*) _Node1 + 21) == 0)
		{
			do
			{
				Module1.iaz(tree, (std.zh._Node*) *(int*) ((byte*) _Node1 + 8));
				_Node1 = (std.zh._Node*) *(int*) _Node1;
				Module1.delete((void*) _Rootnode);
				_Rootnode = _Node1;
			}
			while (*((sbyte*) _Node1 + 21) == 0);
		}
	}

	unsafe static internal std.zh._Node** ibb(std.yu* tree)
	{
		return (std.zh._Node**) (*(int*) ((byte*) tree + 4) + 8);
	}

	unsafe static internal std.zh._Node** ibc(std.yu* tree)
	{
		return (std.zh._Node**) (*(int*) ((byte*) tree + 4) + 4);
	}

	unsafe static internal sbyte* ibe(std.zh._Node* _Pnode)
	{
		return (sbyte*) ((byte*) _Pnode + 20);
	}

	unsafe static internal sbyte* ibf(std.zh._Node* _Pnode)
	{
		return (sbyte*) ((byte*) _Pnode + 21);
	}

	unsafe static internal std.zh._Node** ibg(std.zh._Node* _Pnode)
	{
		return (std.zh._Node**) _Pnode;
	}

	unsafe static internal std.zh._Node** ibh(std.zh._Node* _Pnode)
	{
		return (std.zh._Node**) ((byte*) _Pnode + 4);
	}

	unsafe static internal std.zh._Node** ibi(std.zh._Node* _Pnode)
	{
		return (std.zh._Node**) ((byte*) _Pnode + 8);
	}

	unsafe static internal std.ym* ibl(std.ym* iterator)
	{
		Module1.ibm((std.za*) iterator);
		return iterator;
	}

	unsafe static internal OdDbDatabase** ibn(std.zb* _Val)
	{
		return (OdDbDatabase**) _Val;
	}

	unsafe static internal void ibo(sbyte* _Left, sbyte* _Right)
	{
		sbyte num = *_Left;
		*_Left = *_Right;
		*_Right = num;
	}

	unsafe static internal std.ym* ibr(std.ym* iterator)
	{
		Module1.ibs((std.za*) iterator);
		return iterator;
	}

	unsafe static internal void ibv(std.zc* _Alval, std.zb* _Pdest, std.zb* _Src)
	{
		std.zb* __unnamedPdest = _Pdest;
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
				Module1.delete((void*) __unnamedPdest, (void*) _Pdest);
			}
		}
	}

	unsafe static internal void ibw(Teigha.DatabaseServices.CDatabaseReactorImpl* reactor, OdDbDatabase* pDb, OdDbObject* pObject) 
	{
		IntPtr p = new System.IntPtr(*(long*) ((byte*) reactor + 16));
		System.Runtime.InteropServices.GCHandle pinHand = (System.Runtime.InteropServices.GCHandle) p;

		Object obj = pinHand.Target;
		if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectAppendedEvent != null)
			((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectAppendedEvent(
				new Database(new IntPtr(pDb), false), new ObjectEventArgs((DBObject)(object) RXObject.Create((OdRxObject*) pObject)));
	}

	unsafe static internal void ibx(Teigha.DatabaseServices.CDatabaseReactorImpl* reactor, OdDbDatabase* pDb, OdDbObject* pObject) 
	{
		IntPtr p = new System.IntPtr(*(long*) ((byte*) reactor + 16));
		System.Runtime.InteropServices.GCHandle pinHand = (System.Runtime.InteropServices.GCHandle) p;

		Object obj = pinHand.Target;
		if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectUnappendedEvent != null)
			((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectUnappendedEvent(
				new Database(new IntPtr(pDb), false), new ObjectEventArgs((DBObject)(object) RXObject.Create((OdRxObject*) pObject)));
	}

	unsafe static internal void iby(Teigha.DatabaseServices.CDatabaseReactorImpl* reactor, OdDbDatabase* pDb, OdDbObject* pObject) 
	{
		IntPtr p = new System.IntPtr(*(long*) ((byte*) reactor + 16));
		System.Runtime.InteropServices.GCHandle pinHand = (System.Runtime.InteropServices.GCHandle) p;

		Object obj = pinHand.Target;
		if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectReappendedEvent != null)
			((Teigha.DatabaseServices.CMgdDatabaseEventImpl) obj).m_pObjectReappendedEvent(
				new Database(new IntPtr(pDb), false), new ObjectEventArgs((DBObject)(object) RXObject.Create((OdRxObject*) pObject)));
	}
}
