// Stand-in for the host application: the runtime classes a host names, and the operations a host performs
// on an entity (transform, copy, intersect, grips and their moves, stretch and snap points), run through the first overrule
// of the kind added for the entity's class that admits it, or by the entity itself without one.
using System;
using Teigha.Geometry;
using Teigha.Runtime;
using Teigha.DatabaseServices;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>The native runtime class of the class name (AcDbCircle, AcDbEntity, OdDbTransformOverrule, ...).</summary>
    public static IntPtr RxClass(string className)
    {
      return (IntPtr)Module1.RxClassOf(className);
    }

    static OdGeMatrix3d Matrix(double[] entries)
    {
      var matrix = new OdGeMatrix3d();
      Module1.ToNative(entries, &matrix);
      return matrix;
    }

    static Point3d[] Points(OdGePoint3dArray* array)
    {
      return Array.ConvertAll(Module1.PointArray(array), p => new Point3d(p.x, p.y, p.z));
    }

    static OdRxOverrule* Overrule(IntPtr entity, string kind)
    {
      return Module1.OverruleFor((void*)entity, kind);
    }

    /// <summary>Transforms the entity by the matrix (16 entries, row by row).</summary>
    public static ErrorStatus TransformBy(IntPtr entity, double[] matrix)
    {
      OdGeMatrix3d xform = Matrix(matrix);
      OdRxOverrule* overrule = Overrule(entity, "OdDbTransformOverrule");
      if (overrule != null)
        return (ErrorStatus)Module1.MgTransformOverrule_TransformBy((MgTransformOverrule*)overrule, (OdDbEntity*)entity, &xform);
      return (ErrorStatus)Module1.DbTransformOverrule_TransformBy(null, (OdDbEntity*)entity, &xform);
    }

    /// <summary>A transformed copy of the entity (a native object outside any database).</summary>
    public static ErrorStatus GetTransformedCopy(IntPtr entity, double[] matrix, out IntPtr copy)
    {
      OdGeMatrix3d xform = Matrix(matrix);
      OdDbEntityPtr result = default(OdDbEntityPtr);
      OdRxOverrule* overrule = Overrule(entity, "OdDbTransformOverrule");
      OdResult status = overrule != null
        ? Module1.MgTransformOverrule_GetTransformedCopy((MgTransformOverrule*)overrule, (OdDbEntity*)entity, &xform, &result)
        : Module1.DbTransformOverrule_GetTransformedCopy(null, (OdDbEntity*)entity, &xform, &result);
      copy = (IntPtr)result.m_pObject;
      return (ErrorStatus)status;
    }

    /// <summary>The points where the entity meets the other one.</summary>
    public static ErrorStatus IntersectWith(IntPtr entity, IntPtr other, Intersect intersectType, out Point3d[] points)
    {
      OdGePoint3dArray* array = Module1.PointArrayNew();
      OdRxOverrule* overrule = Overrule(entity, "OdDbGeometryOverrule");
      OdResult status = overrule != null
        ? Module1.GeometryOverruleIntersectWith((MgGeometryOverrule*)overrule, (OdDbEntity*)entity, (OdDbEntity*)other, (OdDb.Intersect)intersectType, array, 0, 0)
        : Module1.OdDbGeometryOverrule_intersectWith(null, (OdDbEntity*)entity, (OdDbEntity*)other, (OdDb.Intersect)intersectType, array, 0, 0);
      points = Points(array);
      return (ErrorStatus)status;
    }

    /// <summary>The entity's grip points.</summary>
    public static ErrorStatus GetGripPoints(IntPtr entity, out Point3d[] points)
    {
      OdGePoint3dArray* array = Module1.PointArrayNew();
      OdRxOverrule* overrule = Overrule(entity, "OdDbGripOverrule");
      OdResult status = overrule != null
        ? Module1.GripOverruleGetGripPoints((MgGripOverrule*)overrule, (OdDbEntity*)entity, array)
        : Module1.DbGripOverrule_GetGripPoints(null, (OdDbEntity*)entity, array);
      points = Points(array);
      return (ErrorStatus)status;
    }

    /// <summary>The entity's stretch points.</summary>
    public static ErrorStatus GetStretchPoints(IntPtr entity, out Point3d[] points)
    {
      OdGePoint3dArray* array = Module1.PointArrayNew();
      OdRxOverrule* overrule = Overrule(entity, "OdDbGripOverrule");
      OdResult status = overrule != null
        ? Module1.GripOverruleGetStretchPoints((MgGripOverrule*)overrule, (OdDbEntity*)entity, array)
        : Module1.DbGripOverrule_GetStretchPoints(null, (OdDbEntity*)entity, array);
      points = Points(array);
      return (ErrorStatus)status;
    }

    /// <summary>Asks the entity for its grips given as grip data, starting from the number of grips given;
    /// returns the number of grips it holds after.</summary>
    public static ErrorStatus GetGripData(IntPtr entity, int grips, out int count)
    {
      NativeGripDataArrayHandle array = default(NativeGripDataArrayHandle);
      for (int i = 0; i < grips; i++)
        Module1.GripDataArrayAppend(&array, new OdGePoint3d());
      OdGeVector3d viewDir = new OdGeVector3d { z = 1 };
      OdRxOverrule* overrule = Overrule(entity, "OdDbGripOverrule");
      // The view unit size 1.0, grip size 3, view direction +z and flags 0 are fixed here, where a
      // host passes the values of its current view.
      OdResult status = overrule != null
        ? Module1.GripOverruleGetGripPoints((MgGripOverrule*)overrule, (OdDbEntity*)entity, &array, 1.0, 3, &viewDir, 0)
        : Module1.DbGripOverrule_GetGripPoints(null, (OdDbEntity*)entity, &array, 1.0, 3, &viewDir, 0);
      count = Module1.GripDataArrayLength(&array);
      return (ErrorStatus)status;
    }

    /// <summary>Moves the entity's grips at the points by the offset, handed to it as grip data.</summary>
    public static ErrorStatus MoveGripPointsAt(IntPtr entity, Point3d[] grips, Vector3d offset)
    {
      NativeGripDataArrayHandle array = default(NativeGripDataArrayHandle);
      foreach (Point3d grip in grips)
        Module1.GripDataArrayAppend(&array, new OdGePoint3d { x = grip.x, y = grip.y, z = grip.z });
      OdGeVector3d move = new OdGeVector3d { x = offset.x, y = offset.y, z = offset.z };
      OdRxOverrule* overrule = Overrule(entity, "OdDbGripOverrule");
      return (ErrorStatus)(overrule != null
        ? Module1.GripOverruleMoveGripPointsAt((MgGripOverrule*)overrule, (OdDbEntity*)entity, &array, &move, 0)
        : Module1.DbGripOverrule_MoveGripPointsAt(null, (OdDbEntity*)entity, &array, &move, 0));
    }

    /// <summary>Opens the object in the mode through the first object overrule added for its class that admits it, else by itself.</summary>
    public static ErrorStatus OpenObject(IntPtr id, OpenMode mode)
    {
      OdRxOverrule* overrule = Overrule(id, "OdDbObjectOverrule");
      if (overrule != null)
        return (ErrorStatus)Module1.ObjectOverrule_Open((MgObjectOverrule*)overrule, (OdDbObject*)id, (OdDb.OpenMode)mode);
      return (ErrorStatus)Module1.DbObjectOverrule_Open(null, (OdDbObject*)id, (OdDb.OpenMode)mode);
    }

    /// <summary>Closes the object through the first object overrule added for its class that admits it, else by itself.</summary>
    public static ErrorStatus CloseObject(IntPtr id)
    {
      OdRxOverrule* overrule = Overrule(id, "OdDbObjectOverrule");
      if (overrule != null)
        return (ErrorStatus)Module1.ObjectOverrule_Close((MgObjectOverrule*)overrule, (OdDbObject*)id);
      return (ErrorStatus)Module1.DbObjectOverrule_Close(null, (OdDbObject*)id);
    }

    /// <summary>Erases (or unerases) the object through the first object overrule added for its class that admits
    /// it, else by itself: the database tells its erased event.</summary>
    public static ErrorStatus EraseObject(IntPtr id, bool erasing)
    {
      OdRxOverrule* overrule = Overrule(id, "OdDbObjectOverrule");
      if (overrule != null)
        return (ErrorStatus)Module1.ObjectOverrule_Erase((MgObjectOverrule*)overrule, (OdDbObject*)id, erasing);
      return (ErrorStatus)Module1.DbObjectOverrule_Erase(null, (OdDbObject*)id, erasing);
    }

    /// <summary>Deletes the entity's sub-entities at the paths, one path to the first edge of each entity named,
    /// through the first sub-entity overrule added for its class that admits it, else by the entity.</summary>
    public static ErrorStatus DeleteSubentPaths(IntPtr entity, params IntPtr[] pathEntities)
    {
      OdDbFullSubentPathArray paths = default(OdDbFullSubentPathArray);
      Module1.DbFullSubentPathArray_Resize(&paths, (uint)pathEntities.Length);
      for (int i = 0; i < pathEntities.Length; i++)
        *Module1.DbFullSubentPathArray_At(&paths, (uint)i) = new OdDbFullSubentPath { m_objectIds = Module1.IdArray(new[] { new ObjectId(pathEntities[i]) }), m_type = (OdDb.SubentType)SubentityType.Edge, m_index = 1 };
      OdRxOverrule* overrule = Overrule(entity, "OdDbSubentityOverrule");
      if (overrule != null)
        return (ErrorStatus)Module1.SubentityOverruleDeleteSubentPaths((MgSubentityOverrule*)overrule, (OdDbEntity*)entity, &paths);
      return (ErrorStatus)Module1.DbSubentityOverrule_DeleteSubentPaths(null, (OdDbEntity*)entity, &paths);
    }

    /// <summary>Renders the native drawable for the drawing database (zero for none) through the first drawable
    /// overrule added for its class that admits it: its attributes, then its world draw. Without one the
    /// drawable does its own part: a database object draws itself, the other native drawables nothing. Returns the world draw.</summary>
    public static IntPtr DrawOverruled(IntPtr drawable, IntPtr database)
    {
      OdGiWorldDraw* worldDraw = Module1.NewWorldDraw(database, false);
      OdRxOverrule* overrule = Overrule(drawable, "OdGiDrawableOverrule");
      if (overrule != null)
      {
        Module1.DrawableOverruleSetAttributes((MgDrawableOverrule*)overrule, (OdGiDrawable*)drawable, (OdGiDrawableTraits*)Module1.WorldDraw(worldDraw).Traits);
        Module1.DrawableOverruleWorldDraw((MgDrawableOverrule*)overrule, (OdGiDrawable*)drawable, worldDraw);
      }
      else if (Module1.State<NativeState>((void*)drawable) is DbObjectState)
        Module1.DbObjectSubWorldDraw((OdDbObject*)drawable, worldDraw);
      return (IntPtr)worldDraw;
    }

    /// <summary>Renders the native drawable for the viewport of the id on the drawing database (zero for none) through the
    /// first drawable overrule added for its class that admits it: its logical flags, then its viewport draw. Without one
    /// a database object does its own part (its flags; it draws nothing in a viewport). Returns the viewport draw.</summary>
    public static IntPtr DrawViewportOverruled(IntPtr drawable, IntPtr database, int viewportId, out int logicalFlags)
    {
      OdGiViewportDraw* viewportDraw = Module1.NewViewportDraw(database, (uint)viewportId);
      OdRxOverrule* overrule = Overrule(drawable, "OdGiDrawableOverrule");
      logicalFlags = 0;
      if (overrule != null)
      {
        logicalFlags = (int)Module1.DrawableOverruleViewportDrawLogicalFlags((MgDrawableOverrule*)overrule, (OdGiDrawable*)drawable, viewportDraw);
        Module1.DrawableOverruleViewportDraw((MgDrawableOverrule*)overrule, (OdGiDrawable*)drawable, viewportDraw);
      }
      else if (Module1.State<NativeState>((void*)drawable) is DbObjectState)
      {
        logicalFlags = (int)Module1.DbObjectSubViewportDrawLogicalFlags((OdDbObject*)drawable, viewportDraw);
        Module1.DbObjectSubViewportDraw((OdDbObject*)drawable, viewportDraw);
      }
      return (IntPtr)viewportDraw;
    }

    /// <summary>The entity's object snap points of the mode for the pick point.</summary>
    public static ErrorStatus GetObjectSnapPoints(IntPtr entity, ObjectSnapModes mode, Point3d pickPoint, out Point3d[] points)
    {
      OdGePoint3dArray* array = Module1.PointArrayNew();
      OdGePoint3d pick = new OdGePoint3d { x = pickPoint.x, y = pickPoint.y, z = pickPoint.z };
      OdGeMatrix3d worldToEye = Matrix(Module1.Identity());
      OdRxOverrule* overrule = Overrule(entity, "OdDbOsnapOverrule");
      // The pick point also stands for the last point, with selection marker 0 and an identity
      // world-to-eye matrix. A host passes the last point picked and its view's transform.
      OdResult status = overrule != null
        ? Module1.MgOsnapOverrule_GetObjectSnapPoints((MgOsnapOverrule*)overrule, (OdDbEntity*)entity, (OdDb.OsnapMode)mode, 0, &pick, &pick, &worldToEye, array)
        : Module1.DbOsnapOverrule_GetObjectSnapPoints(null, (OdDbEntity*)entity, (OdDb.OsnapMode)mode, 0, &pick, &pick, &worldToEye, array);
      points = Points(array);
      return (ErrorStatus)status;
    }
  }
}
