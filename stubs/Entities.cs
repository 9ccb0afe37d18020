// Stand-in for the native CAD SDK: the entities (arc, ellipse, point, ray, multiline, text, dimension)
// and their accessors; each keeps its values in the database object's properties.
using System;
using System.Collections.Generic;

internal struct OdDbArc { internal IntPtr m_state; }
internal struct OdDbPoint { internal IntPtr m_state; }
internal struct OdDbEllipse { internal IntPtr m_state; }
internal struct OdDbRay { internal IntPtr m_state; }
internal struct OdDbMline { internal IntPtr m_state; }
internal struct OdDbMText { internal IntPtr m_state; }
internal struct OdDbMTextFragment { internal IntPtr m_state; }
internal struct OdDbDimension { internal IntPtr m_state; }

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterEntities()
  {
    AddParents("AcDbArc", "AcDbCurve", "AcDbEllipse", "AcDbCurve", "AcDbRay", "AcDbCurve", "AcDbPoint", "AcDbEntity",
      "AcDbMline", "AcDbEntity", "AcDbMText", "AcDbEntity", "AcDbDimension", "AcDbEntity", "AcDbRotatedDimension", "AcDbDimension");
  }

  /// <summary>The stored number, or the value a new object has when it was never set.</summary>
  internal static double Number(void* p, string name, double absent)
  {
    return Obj(p).Props.ContainsKey(name) ? Obj(p).Number(name) : absent;
  }

  /// <summary>The angle brought into [0, 2pi).</summary>
  internal static double NormalizeAngle(double angle)
  {
    angle %= 2 * Math.PI;
    return angle < 0 ? angle + 2 * Math.PI : angle;
  }

  internal static double CurveGetStartParam(OdDbCurve* curve)
  {
    switch (RxClassName((OdRxObject*)curve))
    {
      case "AcDbArc": return m_DbArc.m_DbArc_GetStartAngle((OdDbArc*)curve);
      case "AcDbCircle": case "AcDbRay": return 0d;
      case "AcDbEllipse": return Number(curve, "StartParam", 0d);
      default: return StoredParam(curve, "StartParam");
    }
  }

  internal static double CurveGetEndParam(OdDbCurve* curve)
  {
    switch (RxClassName((OdRxObject*)curve))
    {
      case "AcDbArc":
        double start = m_DbArc.m_DbArc_GetStartAngle((OdDbArc*)curve);
        return start + NormalizeAngle(m_DbArc.m_DbArc_GetEndAngle((OdDbArc*)curve) - start);
      case "AcDbCircle": return 2 * Math.PI;
      case "AcDbRay": return double.PositiveInfinity;
      case "AcDbEllipse": return Number(curve, "EndParam", 2 * Math.PI);
      default: return StoredParam(curve, "EndParam");
    }
  }

  /// <summary>A parameter of a curve whose geometry the stand-in does not keep: only a stored one is known.</summary>
  private static double StoredParam(OdDbCurve* curve, string name)
  {
    // Curves not listed above, such as lines, have a param here only if one was stored, and
    // otherwise NotApplicable is thrown. The native SDK works the param out from the curve's
    // geometry instead, so a native line's end param is its length.
    if (!Obj(curve).Props.ContainsKey(name))
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotApplicable);
    return Obj(curve).Number(name);
  }
  /// <summary>Fills the record with the drawing's dimension variables and then the dimension's overrides.</summary>
  internal static void DimensionGetDimstyleData(OdDbDimension* dimension, OdDbDimStyleTableRecord* record)
  {
    DbObjectState source = Obj(dimension), target = Obj(record);
    foreach (KeyValuePair<string, string> dimVar in source.Database.DimVars)
      target.Props[dimVar.Key] = dimVar.Value;
    CopyDimVars(source, target);
  }

  internal static void DimensionSetDimstyleData(OdDbDimension* dimension, OdDbDimStyleTableRecord* record)
  {
    CopyDimVars(Obj(record), Obj(dimension));
  }

  private static void CopyDimVars(DbObjectState source, DbObjectState target)
  {
    foreach (KeyValuePair<string, string> prop in source.Props)
      if (prop.Key.StartsWith("DIM", StringComparison.OrdinalIgnoreCase))
        target.Props[prop.Key] = prop.Value;
  }
}

/// <summary>Stand-in for the native arc's accessors.</summary>
internal static unsafe class m_DbArc
{
  internal static double m_DbArc_GetRadius(OdDbArc* arc) { return Module1.Obj(arc).Number("Radius"); }
  internal static void m_DbArc_SetRadius(OdDbArc* arc, double radius) { Module1.Obj(arc).SetNumber("Radius", radius); }
  internal static double m_DbArc_GetStartAngle(OdDbArc* arc) { return Module1.Obj(arc).Number("StartAngle"); }
  internal static void m_DbArc_SetStartAngle(OdDbArc* arc, double angle) { Module1.Obj(arc).SetNumber("StartAngle", angle); }
  internal static double m_DbArc_GetEndAngle(OdDbArc* arc) { return Module1.Obj(arc).Number("EndAngle"); }
  internal static void m_DbArc_SetEndAngle(OdDbArc* arc, double angle) { Module1.Obj(arc).SetNumber("EndAngle", angle); }
  internal static double m_DbArc_GetThickness(OdDbArc* arc) { return Module1.Obj(arc).Number("Thickness"); }
  internal static void m_DbArc_SetThickness(OdDbArc* arc, double thickness) { Module1.Obj(arc).SetNumber("Thickness", thickness); }
}

namespace Teigha.DatabaseServices
{
  /// <summary>Stand-in for the native ellipse's accessors: it keeps its parameters and radius ratio; an angle
  /// is the direction of the point at a parameter, tan(angle) = ratio * tan(param).</summary>
  public partial class Ellipse
  {
    internal static unsafe double Ellipse_radiusRatio_get(OdDbEllipse* ellipse) { return Module1.Number(ellipse, "RadiusRatio", 1d); }
    internal static unsafe void Ellipse_radiusRatio_put(OdDbEllipse* ellipse, double ratio) { Module1.Obj(ellipse).SetNumber("RadiusRatio", ratio); }
    internal static unsafe void Ellipse_startParam_put(OdDbEllipse* ellipse, double param) { Module1.Obj(ellipse).SetNumber("StartParam", param); }
    internal static unsafe void Ellipse_endParam_put(OdDbEllipse* ellipse, double param) { Module1.Obj(ellipse).SetNumber("EndParam", param); }
    internal static unsafe double Ellipse_startAng_get(OdDbEllipse* ellipse) { return AngleAt(ellipse, Module1.Number(ellipse, "StartParam", 0d)); }
    internal static unsafe void Ellipse_startAng_put(OdDbEllipse* ellipse, double angle) { Ellipse_startParam_put(ellipse, ParamAt(ellipse, angle)); }
    internal static unsafe double Ellipse_endAng_get(OdDbEllipse* ellipse) { return AngleAt(ellipse, Module1.Number(ellipse, "EndParam", 2 * Math.PI)); }
    internal static unsafe void Ellipse_endAng_put(OdDbEllipse* ellipse, double angle) { Ellipse_endParam_put(ellipse, ParamAt(ellipse, angle)); }

    static unsafe double AngleAt(OdDbEllipse* ellipse, double param)
    {
      return Module1.NormalizeAngle(Math.Atan2(Ellipse_radiusRatio_get(ellipse) * Math.Sin(param), Math.Cos(param)));
    }

    static unsafe double ParamAt(OdDbEllipse* ellipse, double angle)
    {
      return Module1.NormalizeAngle(Math.Atan2(Math.Sin(angle), Ellipse_radiusRatio_get(ellipse) * Math.Cos(angle)));
    }
  }

  /// <summary>Stand-in for the native point's accessors.</summary>
  public partial class DBPoint
  {
    internal static unsafe double DBPoint_ecsRotation_get(OdDbPoint* point) { return Module1.Obj(point).Number("EcsRotation"); }
    internal static unsafe void DBPoint_ecsRotation_put(OdDbPoint* point, double rotation) { Module1.Obj(point).SetNumber("EcsRotation", rotation); }
    internal static unsafe double DBPoint_thickness_get(OdDbPoint* point) { return Module1.Obj(point).Number("Thickness"); }
    internal static unsafe void DBPoint_thickness_put(OdDbPoint* point, double thickness) { Module1.Obj(point).SetNumber("Thickness", thickness); }
  }

  /// <summary>Stand-in for the native multiline's accessors.</summary>
  public partial class Mline
  {
    internal static unsafe sbyte OdDbMline_justification_get(OdDbMline* mline) { return (sbyte)Module1.Obj(mline).Number("Justification"); }
    internal static unsafe void OdDbMline_justification_set(OdDbMline* mline, sbyte justification) { Module1.Obj(mline).SetNumber("Justification", justification); }
  }
}
