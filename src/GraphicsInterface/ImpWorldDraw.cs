/*
 * Implements world drawing over a native world draw object: Geometry comes from the world draw
 * calls, while the common draw members use the same pointer cast to OdGiCommonDraw. Every getter
 * that returns an object builds a new wrapper on each access with autoDelete false, so these
 * wrappers never delete the native objects.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  unsafe partial class ImpWorldDraw
  {
    OdGiCommonDraw* Common
    {
      get { return (OdGiCommonDraw*)GetImpObj(); }
    }

    public override WorldGeometry Geometry
    {
      get { return new ImpWorldGeometry(new IntPtr(Module1.GiWorldDrawGeometry(GetImpObj())), false); }
    }

    public override RegenType RegenType
    {
      get { return (RegenType)Module1.GiCommonDrawRegenType(Common); }
    }

    public override bool RegenAbort
    {
      get { return Module1.GiCommonDrawRegenAbort(Common); }
    }

    public override SubEntityTraits SubEntityTraits
    {
      get { return new ImpSubEntityTraits(new IntPtr(Module1.GiCommonDrawSubEntityTraits(Common)), false); }
    }

    public override Geometry RawGeometry
    {
      get { return (Geometry)RXObject.Create(new IntPtr(Module1.GiCommonDrawRawGeometry(Common)), false); }
    }

    public override bool IsDragging
    {
      get { return Module1.GiCommonDrawIsDragging(Common); }
    }

    public override double Deviation(DeviationType deviationType, Point3d pointOnCurve)
    {
      // The managed point is passed by address, reinterpreted as the native point type.
      return Module1.GiCommonDrawDeviation(Common, (OdGiDeviationType)deviationType, (OdGePoint3d*)&pointOnCurve);
    }

    public override int NumberOfIsolines
    {
      get { return (int)Module1.GiCommonDrawNumberOfIsolines(Common); }
    }

    public override Context Context
    {
      get { return (Context)RXObject.Create(new IntPtr(Module1.GiCommonDrawContext(Common)), false); }
    }
  }
}
