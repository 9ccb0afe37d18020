/*
 * Bridges native calls into managed Teigha graphics objects. Most functions take a native wrapper
 * pointer and turn its pImpObj field into a GCHandle, whose Target is the managed object. They
 * then read a property or forward a call, and convert the result to native form: enums are cast by
 * numeric value, and object ids are reinterpreted as OdDbStub pointers. The refCounter helpers
 * work on a counter embedded in the Impl structs, the Delete helpers free raw memory with
 * odrxFree, and the Destruct helpers hand off to a base destructor. The polyline functions forward
 * to helpers that read pThis->polyline, and the pixel-format predicates compare channel layout
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Teigha.GraphicsInterface;

unsafe partial class Module1
{
    internal static OdCmEntityColor* SubEntityTraitsTrueColor(OdMgSubEntityTraits* pThis, OdCmEntityColor* pRes)
	{
		// GCHandle.FromIntPtr throws InvalidOperationException when pImpObj is zero, and the cast
		// throws InvalidCastException if the handle targets another type. So the native wrapper
		// must hold a live handle to a SubEntityTraits before any of these accessors runs.
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// The int* write copies only the 32-bit TrueColor value into the first four bytes of the
		// caller's buffer. pRes is returned so the native caller can use it as the result in
		// place.
		Teigha.Colors.EntityColor trueColor = impObj.TrueColor;
		*(int*)pRes = trueColor.TrueColor;
		return pRes;
	}
    internal static OdDbStub* SubEntityTraitsLayer(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		Teigha.DatabaseServices.ObjectId layer = impObj.Layer;
		// The ObjectId's m_id is cast through int and reinterpreted as the native stub pointer
		// without any lookup. The same conversion serves line type, plot style id, material and
		// visual style below.
		return (OdDbStub*)(int)layer.m_id;
	}
    internal static OdDbStub* SubEntityTraitsLineType(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		Teigha.DatabaseServices.ObjectId lineType = impObj.LineType;
		return (OdDbStub*)(int)lineType.m_id;
	}
    internal static OdGiFillType SubEntityTraitsFillType(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// Casting by numeric value means the managed FillType and OdGiFillType values must share
		// ordinals, or the native side sees the wrong mode.
		return (OdGiFillType)impObj.FillType;
	}
    internal static OdDb.LineWeight SubEntityTraitsLineWeight(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return (OdDb.LineWeight)impObj.LineWeight;
	}
    internal static double SubEntityTraitsLineTypeScale(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.LineTypeScale;
	}
    internal static double SubEntityTraitsThickness(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.Thickness;
	}
    internal static OdDb.PlotStyleNameType SubEntityTraitsPlotStyleNameType(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// The plot style type and id both come from the same PlotStyleDescriptor, read once per
		// call.
		return (OdDb.PlotStyleNameType)impObj.PlotStyleDescriptor.PlotStyleType;
	}
    internal static OdDbStub* SubEntityTraitsPlotStyleNameId(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		Teigha.DatabaseServices.ObjectId plotId = impObj.PlotStyleDescriptor.PlotId;
		return (OdDbStub*)(int)plotId.m_id;
	}
    internal static OdDbStub* SubEntityTraitsMaterial(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		Teigha.DatabaseServices.ObjectId material = impObj.Material;
		return (OdDbStub*)(int)material.m_id;
	}
    internal static OdDbStub* SubEntityTraitsVisualStyle(OdMgSubEntityTraits* pThis)
	{
		SubEntityTraits impObj = (SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		Teigha.DatabaseServices.ObjectId visualStyle = impObj.VisualStyle;
		return (OdDbStub*)(int)visualStyle.m_id;
	}
    /// <summary>
    /// AddRef and NumRefs touch only the counter inside the Impl struct. Nothing in this group
    /// decrements it.
    /// </summary>
    internal static void SubEntityTraitsImplAddRef(SubEntityTraitsImpl* pThis)
	{
		RefCounterIncrement(&pThis->refCounter);
	}
    internal static int SubEntityTraitsImplNumRefs(SubEntityTraitsImpl* pThis)
	{
		return RefCounterValue(&pThis->refCounter);
	}
    /// <summary>
    /// Delete releases the raw block with odrxFree and runs no destructor.
    /// SubEntityTraitsImplDestruct is the separate step that tears down the object.
    /// </summary>
    internal static void SubEntityTraitsImplDelete(void* p)
	{
		odrxFree(p);
	}
    /// <summary>
    /// Casting SubEntityTraitsImpl* to OdMgSubEntityTraits* relies on the Impl struct starting with
    /// an OdMgSubEntityTraits, so the base destructor sees valid fields.
    /// </summary>
    internal static void SubEntityTraitsImplDestruct(SubEntityTraitsImpl* pThis)
	{
		OdMgSubEntityTraitsDestruct((OdMgSubEntityTraits*)pThis);
	}
    internal static void GiSubEntityTraitsDestruct(OdGiSubEntityTraits* pThis)
	{
		RxObjectDestruct((OdRxObject*)pThis);
	}
    /// <summary>
    /// StringAssign writes into the styleName field owned by the OdGiTextStyle rather than storing
    /// the caller's pointer.
    /// </summary>
    internal static void TextStyleSetStyleName(OdGiTextStyle* pThis, OdString* name)
	{
		StringAssign(&pThis->styleName, name);
	}
    /// <summary>
    /// U1 marshaling makes the bool cross to native code as a single byte, matching a one-byte
    /// native bool. Every bool-returning bridge here uses it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ViewportIsPerspective(OdMgViewport* pThis)
	{
		Viewport impObj = (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.IsPerspective;
	}
    internal static uint ViewportViewportId(OdMgViewport* pThis)
	{
		Viewport impObj = (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// ViewportId is narrowed through int and then reinterpreted as uint. A value of -1 would
		// reach native code as 4294967295.
		return (uint)(int)impObj.ViewportId;
	}
    internal static short ViewportAcadWindowId(OdMgViewport* pThis)
	{
		Viewport impObj = (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return (short)impObj.AcadWindowId;
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ViewportFrontAndBackClipping(OdMgViewport* pThis, bool* clipFront, bool* clipBack, double* front, double* back)
	{
		// All four out values are written before the decision, so callers get the stored distances
		// even when the result is false.
		int result;
		Viewport impObj = (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		FrontAndBackClipping clipping = impObj.FrontAndBackClipping;
		*clipFront = clipping.m_clipFront;
		*clipBack = clipping.m_clipBack;
		*front = clipping.m_front;
		*back = clipping.m_back;
		// The result is true if either plane clips. For example, clipFront false and clipBack true
		// gives result 1 and returns true; only both false returns false.
		if (!*clipFront && !*clipBack)
			result = 0;
		else
			result = 1;
		return result != 0;
	}
    internal static double ViewportLinetypeScaleMultiplier(OdMgViewport* pThis)
	{
		Viewport impObj = (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.LinetypeScaleMultiplier;
	}
    internal static double ViewportLinetypeGenerationCriteria(OdMgViewport* pThis)
	{
		Viewport impObj = (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.LinetypeGenerationCriteria;
	}
	/// <summary>
	/// Unlike its neighbours, this returns the managed Viewport itself, so managed callers can
	/// reach it from a ViewportRoot pointer.
	/// </summary>
	[SecuritySafeCritical]
	internal static Viewport ViewportRootTarget(ViewportRoot* pThis)
	{
		return (Viewport)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
	}
    internal static void ViewportImplAddRef(ViewportImpl* pThis)
	{
		RefCounterIncrement(&pThis->refCounter);
	}
    internal static int ViewportImplNumRefs(ViewportImpl* pThis)
	{
		return RefCounterValue(&pThis->refCounter);
	}
    internal static void ViewportImplDelete(void* p)
	{
		odrxFree(p);
	}
    internal static void GiViewportDestruct(OdGiViewport* pThis)
	{
		RxObjectDestruct((OdRxObject*)pThis);
	}
    internal static OdGiViewport* ViewportDrawViewport(OdMgViewportDraw* pThis)
	{
		ViewportDraw impObj = (ViewportDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// GetImpObj hands back the native OdGiViewport behind the managed Viewport, so native code
		// keeps working with native interfaces.
		return impObj.Viewport.GetImpObj();
	}
    internal static uint ViewportDrawSequenceNumber(OdMgViewportDraw* pThis)
	{
		ViewportDraw impObj = (ViewportDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return (uint)impObj.SequenceNumber;
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ViewportDrawIsValidId(OdMgViewportDraw* pThis, uint viewportId)
	{
		ViewportDraw impObj = (ViewportDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// The native uint id is widened to IntPtr through int, mirroring the narrowing in
		// ViewportViewportId, so ids round-trip unchanged.
		return impObj.IsValidId((IntPtr)(int)viewportId);
	}
    internal static OdGiViewportGeometry* ViewportDrawGeometry(OdMgViewportDraw* pThis)
	{
		ViewportDraw impObj = (ViewportDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// As with Viewport, the managed geometry object is unwrapped back to its native pointer
		// rather than being exposed directly.
		return impObj.Geometry.GetImpObj();
	}
    internal static OdGiRegenType CommonDrawRegenType(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return (OdGiRegenType)impObj.RegenType;
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CommonDrawRegenAbort(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.RegenAbort;
	}
    internal static OdGiSubEntityTraits* CommonDrawSubEntityTraits(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// The traits, raw geometry and context accessors all return the native object behind a
		// managed property, through that object's GetImpObj.
		return impObj.SubEntityTraits.GetImpObj();
	}
    internal static OdGiGeometry* CommonDrawRawGeometry(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.RawGeometry.GetImpObj();
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CommonDrawIsDragging(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.IsDragging;
	}
    internal static double CommonDrawDeviation(OdMgCommonDraw* pThis, OdGiDeviationType deviationType, OdGePoint3d* pointOnCurve)
	{
		// The native point is copied into a managed Point3d first, so the managed Deviation call
		// never touches the native memory.
		Teigha.Geometry.Point3d point = new Teigha.Geometry.Point3d(pointOnCurve);
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// DeviationType is cast by numeric value from OdGiDeviationType, so both enums must keep
		// the same ordering.
		return impObj.Deviation((Teigha.GraphicsInterface.DeviationType)deviationType, point);
	}
    internal static uint CommonDrawNumberOfIsolines(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return (uint)impObj.NumberOfIsolines;
	}
    internal static OdGiContext* CommonDrawContext(OdMgCommonDraw* pThis)
	{
		CommonDraw impObj = (CommonDraw)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		return impObj.Context.GetImpObj();
	}
    internal static void ViewportDrawImplAddRef(ViewportDrawImpl* pThis)
	{
		RefCounterIncrement(&pThis->refCounter);
	}
    internal static int ViewportDrawImplNumRefs(ViewportDrawImpl* pThis)
	{
		return RefCounterValue(&pThis->refCounter);
	}
    internal static void ViewportDrawImplDelete(void* p)
	{
		odrxFree(p);
	}
    /// <summary>
    /// ViewportDrawDestruct and ViewportDrawImplDestruct both end in CommonDrawDestruct. The cast
    /// relies on both structs starting with the OdMgCommonDraw layout.
    /// </summary>
    internal static void ViewportDrawDestruct(OdMgViewportDraw* pThis)
	{
		CommonDrawDestruct((OdMgCommonDraw*)pThis);
	}
    internal static void ViewportDrawImplDestruct(ViewportDrawImpl* pThis)
	{
		CommonDrawDestruct((OdMgCommonDraw*)pThis);
	}
    internal static void GiViewportDrawDestruct(OdGiViewportDraw* pThis)
	{
		RxObjectDestruct((OdRxObject*)pThis);
	}
    internal static void GiCommonDrawDestruct(OdGiCommonDraw* pThis)
	{
		RxObjectDestruct((OdRxObject*)pThis);
	}
    /// <summary>
    /// Only the pointer is stored and the array is not copied. The caller's mappers buffer must
    /// outlive every use of this face data.
    /// </summary>
    internal static void FaceDataSetMappers(OdGiFaceData* pThis, OdGiMapper* mappers)
	{
		pThis->mappers = mappers;
	}
    /// <summary>
    /// The same non-copying rule applies to the transparency array.
    /// </summary>
    internal static void FaceDataSetTransparencies(OdGiFaceData* pThis, OdCmTransparency* transparencies)
	{
		pThis->transparencies = transparencies;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool PixelFormatIsRGB(OdGiRasterImage.tagPixelFormatInfo* pThis)
	{
		int result;
		// An RGB pixel is 24 bits with red at bit offset 0, green at 8 and blue at 16, 8 bits
		// each. A BGR layout with red at 16 and blue at 0 fails here but passes PixelFormatIsBGR.
		// Alpha fields are not examined for 24-bit formats.
		if (pThis->bitsPerPixel == 24 && pThis->redOffset == 0 && pThis->greenOffset == 8 && pThis->blueOffset == 16 && pThis->numRedBits == 8 && pThis->numGreenBits == 8 && pThis->numBlueBits == 8)
			result = 1;
		else
			result = 0;
		return result != 0;
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PixelFormatIsBGR(OdGiRasterImage.tagPixelFormatInfo* pThis)
	{
		int result;
		if (pThis->bitsPerPixel == 24 && pThis->redOffset == 16 && pThis->greenOffset == 8 && pThis->blueOffset == 0 && pThis->numRedBits == 8 && pThis->numGreenBits == 8 && pThis->numBlueBits == 8)
			result = 1;
		else
			result = 0;
		return result != 0;
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PixelFormatIsRGBA(OdGiRasterImage.tagPixelFormatInfo* pThis)
	{
		int result;
		// RGBA adds two conditions to the RGB layout: a 32-bit pixel and an 8-bit alpha channel at
		// offset 24. Any other alpha size or position returns false.
		if (pThis->bitsPerPixel == 32 && pThis->alphaOffset == 24 && pThis->numAlphaBits == 8 && pThis->redOffset == 0 && pThis->greenOffset == 8
			&& pThis->blueOffset == 16 && pThis->numRedBits == 8 && pThis->numGreenBits == 8 && pThis->numBlueBits == 8)
			result = 1;
		else
			result = 0;
		return result != 0;
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PixelFormatIsBGRA(OdGiRasterImage.tagPixelFormatInfo* pThis)
	{
		int result;
		// BGRA is the same 32-bit test with the red and blue offsets swapped, red at 16 and blue
		// at 0.
		if (pThis->bitsPerPixel == 32 && pThis->alphaOffset == 24 && pThis->numAlphaBits == 8 && pThis->redOffset == 16 && pThis->greenOffset == 8
			&& pThis->blueOffset == 0 && pThis->numRedBits == 8 && pThis->numGreenBits == 8 && pThis->numBlueBits == 8)
			result = 1;
		else
			result = 0;
		return result != 0;
	}
    /// <summary>
    /// AddRef and Release are no-ops, so native reference counting has no effect on the lifetime of
    /// this polyline wrapper.
    /// </summary>
    internal static void PolylineImplAddRef(OdGiPolylineImplForDbPolyline* pThis)
	{
	}
    internal static void PolylineImplRelease(OdGiPolylineImplForDbPolyline* pThis)
	{
	}
    internal static uint PolylineNumVerts(OdGiPolylineImplForDbPolyline* pThis)
	{
		// This and the accessors below read no managed handle. They pass the wrapped
		// pThis->polyline straight to the matching Get* helper.
		return GetNumVertices(pThis->polyline);
	}
    internal static OdGeVector3d* PolylineNormal(OdGiPolylineImplForDbPolyline* pThis, OdGeVector3d* __retval)
	{
		// The helper fills the caller-supplied __retval, which is then returned so the native
		// caller can use it as the result.
		GetNormal(pThis->polyline, __retval);
		return __retval;
	}
    internal static double PolylineElevation(OdGiPolylineImplForDbPolyline* pThis)
	{
		return GetElevation(pThis->polyline);
	}
    internal static double PolylineThickness(OdGiPolylineImplForDbPolyline* pThis)
	{
		return GetThickness(pThis->polyline);
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PolylineIsClosed(OdGiPolylineImplForDbPolyline* pThis)
	{
		return IsClosed(pThis->polyline);
	}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PolylineIsPlanar(OdGiPolylineImplForDbPolyline* pThis)
	{
		return IsPlanar(pThis->polyline);
	}
    internal static double PolylinePlanarity(OdGiPolylineImplForDbPolyline* pThis)
	{
		return GetPlanarity(pThis->polyline);
	}
    internal static OdGiPolyline.SegType PolylineSegType(OdGiPolylineImplForDbPolyline* pThis, uint index)
	{
		// The helper's segment kind is cast by numeric value into OdGiPolyline.SegType.
		return (OdGiPolyline.SegType)GetSegTypeAt(pThis->polyline, index);
	}
    /// <summary>
    /// The 2d and 3d overloads forward to the same-named helper, and overload resolution picks the
    /// segment type from the output pointer.
    /// </summary>
    internal static void PolylineLineSegAt(OdGiPolylineImplForDbPolyline* pThis, uint index, OdGeLineSeg2d* ln)
	{
		GetLineSegAt(pThis->polyline, index, ln);
	}
    internal static void PolylineLineSegAt(OdGiPolylineImplForDbPolyline* pThis, uint index, OdGeLineSeg3d* ln)
	{
		GetLineSegAt(pThis->polyline, index, ln);
	}
    internal static void PolylineArcSegAt(OdGiPolylineImplForDbPolyline* pThis, uint index, OdGeCircArc2d* arc)
	{
		GetArcSegAt(pThis->polyline, index, arc);
	}
    internal static void PolylineArcSegAt(OdGiPolylineImplForDbPolyline* pThis, uint index, OdGeCircArc3d* arc)
	{
		GetArcSegAt(pThis->polyline, index, arc);
	}
    internal static void PolylinePointAt(OdGiPolylineImplForDbPolyline* pThis, uint index, OdGePoint2d* pt)
	{
		GetPointAt(pThis->polyline, index, pt);
	}
    internal static double PolylineBulgeAt(OdGiPolylineImplForDbPolyline* pThis, uint index)
	{
		return GetBulgeAt(pThis->polyline, index);
	}
    internal static void PolylineWidthsAt(OdGiPolylineImplForDbPolyline* pThis, uint index, double* startWidth, double* endWidth)
	{
		// Both widths for the segment at index come back through the two caller-owned out pointers
		// in one helper call.
		GetWidthsAt(pThis->polyline, index, startWidth, endWidth);
	}
    internal static void GiPolylineDestruct(OdGiPolyline* pThis)
	{
		RxObjectDestruct((OdRxObject*)pThis);
	}
    internal static void ViewportGeometryPolylineEye(OdMgViewportGeometry* pThis, uint numVertices, OdGePoint3d* vertexList)
	{
		ViewportGeometry impObj = (ViewportGeometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// numVertices is cast from uint to int to size the Point3dCollection built from the native
		// vertex array. The eye and device-context variants below differ only in the managed
		// method they call.
		impObj.PolylineEye(new Teigha.Geometry.Point3dCollection((int)numVertices, vertexList));
	}
    internal static void ViewportGeometryPolygonEye(OdMgViewportGeometry* pThis, uint numVertices, OdGePoint3d* vertexList)
	{
		ViewportGeometry impObj = (ViewportGeometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.PolygonEye(new Teigha.Geometry.Point3dCollection((int)numVertices, vertexList));
	}
    internal static void ViewportGeometryPolylineDc(OdMgViewportGeometry* pThis, uint numVertices, OdGePoint3d* vertexList)
	{
		ViewportGeometry impObj = (ViewportGeometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.DeviceContextPolyline(new Teigha.Geometry.Point3dCollection((int)numVertices, vertexList));
	}
    internal static void ViewportGeometryPolygonDc(OdMgViewportGeometry* pThis, uint numVertices, OdGePoint3d* vertexList)
	{
		ViewportGeometry impObj = (ViewportGeometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.DeviceContextPolygon(new Teigha.Geometry.Point3dCollection((int)numVertices, vertexList));
	}
    internal static void ViewportGeometryMetafile(OdMgViewportGeometry* pThis, OdGePoint3d* origin, OdGeVector3d* u, OdGeVector3d* v, OdGiMetafile* pMetafile, [MarshalAs(UnmanagedType.U1)] bool dcAligned, [MarshalAs(UnmanagedType.U1)] bool allowClipping)
	{
		// Metafile drawing always throws Teigha.Runtime.Exception with NotSupportedInDwgApi, so
		// native callers must be ready for that exception.
		throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotSupportedInDwgApi);
	}
    internal static void ViewportGeometryOwnerDraw(OdMgViewportGeometry* pThis, OdGePoint3d* origin, OdGeVector3d* u, OdGeVector3d* v, OdGiSelfGdiDrawable* pDrawable, [MarshalAs(UnmanagedType.U1)] bool dcAligned, [MarshalAs(UnmanagedType.U1)] bool allowClipping)
	{
	}
    internal static void GeometryImplAddRef(GeometryImpl* pThis)
	{
		// Geometry reference counting uses the same embedded refCounter scheme as the other Impl
		// structs.
		RefCounterIncrement(&pThis->refCounter);
	}
    internal static int GeometryImplNumRefs(GeometryImpl* pThis)
	{
		return RefCounterValue(&pThis->refCounter);
	}
    internal static void GeometryPushModelTransform(OdMgGeometry* pThis, OdGeVector3d* normal)
	{
		// One overload builds the transform from a normal vector and the other from a full matrix.
		// Each copies the native value into a managed struct before forwarding it.
		Teigha.Geometry.Vector3d normalVector = new Teigha.Geometry.Vector3d(normal);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.PushModelTransform(normalVector);
	}

	internal static void GeometryPushModelTransform(OdMgGeometry* pThis, OdGeMatrix3d* xfm)
	{
		Teigha.Geometry.Matrix3d matrix = new Teigha.Geometry.Matrix3d(xfm);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.PushModelTransform(matrix);
	}

	internal static void GeometryPopModelTransform(OdMgGeometry* pThis)
	{
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// The pop forwards to the managed Geometry with no native data involved.
		impObj.PopModelTransform();
	}

	internal static void GeometryCircle(OdMgGeometry* pThis, OdGePoint3d* center, double radius, OdGeVector3d* normal)
	{
		Teigha.Geometry.Vector3d normalVector = new Teigha.Geometry.Vector3d(normal);
		Teigha.Geometry.Point3d centerPoint = new Teigha.Geometry.Point3d(center);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.Circle(centerPoint, radius, normalVector);
	}

	internal static void GeometryCircle(OdMgGeometry* pThis, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint)
	{
		// The points are converted in reverse order, but they are still passed to Circle as first,
		// second, third, so the construction order has no effect.
		Teigha.Geometry.Point3d third = new Teigha.Geometry.Point3d(thirdPoint);
		Teigha.Geometry.Point3d second = new Teigha.Geometry.Point3d(secondPoint);
		Teigha.Geometry.Point3d first = new Teigha.Geometry.Point3d(firstPoint);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.Circle(first, second, third);
	}

	internal static void GeometryCircularArc(OdMgGeometry* pThis, OdGePoint3d* center, double radius, OdGeVector3d* normal, OdGeVector3d* startVector, double sweepAngle, OdGiArcType arcType)
	{
		Teigha.Geometry.Vector3d start = new Teigha.Geometry.Vector3d(startVector);
		Teigha.Geometry.Vector3d normalVector = new Teigha.Geometry.Vector3d(normal);
		Teigha.Geometry.Point3d centerPoint = new Teigha.Geometry.Point3d(center);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// arcType goes through uint before the cast to the managed ArcType, keeping its numeric
		// value.
		impObj.CircularArc(centerPoint, radius, normalVector, start, sweepAngle, (Teigha.GraphicsInterface.ArcType)(uint)arcType);
	}

	internal static void GeometryCircularArc(OdMgGeometry* pThis, OdGePoint3d* firstPoint, OdGePoint3d* secondPoint, OdGePoint3d* thirdPoint, OdGiArcType arcType)
	{
		Teigha.Geometry.Point3d third = new Teigha.Geometry.Point3d(thirdPoint);
		Teigha.Geometry.Point3d second = new Teigha.Geometry.Point3d(secondPoint);
		Teigha.Geometry.Point3d first = new Teigha.Geometry.Point3d(firstPoint);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.CircularArc(first, second, third, (Teigha.GraphicsInterface.ArcType)(uint)arcType);
	}

	internal static void GeometryPolyline(OdMgGeometry* pThis, int numVertices, OdGePoint3d* vertexList, OdGeVector3d* pNormal, int baseSubEntMarker)
	{
		// The int sub-entity marker is widened to IntPtr, the form the managed Polyline call
		// accepts.
		IntPtr marker = new IntPtr(baseSubEntMarker);
		Teigha.Geometry.Vector3d normalVector = new Teigha.Geometry.Vector3d(pNormal);
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		impObj.Polyline(new Teigha.Geometry.Point3dCollection(numVertices, vertexList), normalVector, marker);
	}

	internal static void GeometryPolygon(OdMgGeometry* pThis, int numVertices, OdGePoint3d* vertexList)
	{
		Geometry impObj = (Geometry)GCHandle.FromIntPtr(new IntPtr(pThis->pImpObj)).Target;
		// Unlike GeometryPolyline, the polygon takes no normal or marker; only the vertex
		// collection is forwarded.
		impObj.Polygon(new Teigha.Geometry.Point3dCollection(numVertices, vertexList));
	}
}
