/*
 * Implements sub-entity traits over a native traits object: every property reads or writes it on
 * each access, with no managed state kept. Object ids travel as native stub pointers, colours and
 * transparency are copied through their packed integer fields, and enums are cast to the native
 * types.
 */
using System;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Teigha.GraphicsInterface
{
  internal unsafe partial class ImpSubEntityTraits
  {
    OdGiSubEntityTraits* Native
    {
      get { return GetImpObj(); }
    }

    public override void AddLight(ObjectId lightId)
    {
      Module1.GiSubEntityTraitsAddLight(Native, (OdDbStub*)lightId.m_id);
    }

    public override short Color
    {
      // The setter casts to ushort, so a negative index such as -1 reaches the native side as
      // 65535.
      get { return (short)Module1.GiSubEntityTraitsColor(Native); }
      set { Module1.GiSubEntityTraitsSetColor(Native, (ushort)value); }
    }

    public override int DrawFlags
    {
      // Flags cross between int and uint, so a value with the top bit set reads back negative.
      get { return (int)Module1.GiSubEntityTraitsDrawFlags(Native); }
      set { Module1.GiSubEntityTraitsSetDrawFlags(Native, (uint)value); }
    }

    public override FillType FillType
    {
      get { return (FillType)Module1.GiSubEntityTraitsFillType(Native); }
      set { Module1.GiSubEntityTraitsSetFillType(Native, (OdGiFillType)value); }
    }

    public override ObjectId Layer
    {
      // The getter wraps the native stub pointer in an ObjectId; the setter passes the id's m_id
      // back as a stub pointer, and the other id properties below do the same.
      get { return new ObjectId((IntPtr)Module1.GiSubEntityTraitsLayer(Native)); }
      set { Module1.GiSubEntityTraitsSetLayer(Native, (OdDbStub*)value.m_id); }
    }

    public override ObjectId LineType
    {
      get { return new ObjectId((IntPtr)Module1.GiSubEntityTraitsLineType(Native)); }
      set { Module1.GiSubEntityTraitsSetLineType(Native, (OdDbStub*)value.m_id); }
    }

    public override double LineTypeScale
    {
      get { return Module1.GiSubEntityTraitsLineTypeScale(Native); }
      set { Module1.GiSubEntityTraitsSetLineTypeScale(Native, value); }
    }

    public override LineWeight LineWeight
    {
      get { return (LineWeight)Module1.GiSubEntityTraitsLineWeight(Native); }
      set { Module1.GiSubEntityTraitsSetLineWeight(Native, (int)value); }
    }

    public override Mapper Mapper
    {
      // A null native mapper gives null; otherwise the wrapper has autoDelete false, and setting
      // null passes a null pointer.
      get { return Mapper.Create(Module1.GiSubEntityTraitsMapper(Native)); }
      set { Module1.GiSubEntityTraitsSetMapper(Native, value == null ? null : value.GetImpObj()); }
    }

    public override ObjectId Material
    {
      get { return new ObjectId((IntPtr)Module1.GiSubEntityTraitsMaterial(Native)); }
      set { Module1.GiSubEntityTraitsSetMaterial(Native, (OdDbStub*)value.m_id); }
    }

    public override bool Sectionable
    {
      get { return Module1.GiSubEntityTraitsSectionable(Native); }
      set { Module1.GiSubEntityTraitsSetSectionable(Native, value); }
    }

    public override bool SelectionOnlyGeometry
    {
      get { return Module1.GiSubEntityTraitsSelectionGeom(Native); }
      set { Module1.GiSubEntityTraitsSetSelectionGeom(Native, value); }
    }

    public override double Thickness
    {
      get { return Module1.GiSubEntityTraitsThickness(Native); }
      set { Module1.GiSubEntityTraitsSetThickness(Native, value); }
    }

    public override EntityColor TrueColor
    {
      // Only the packed m_RGBM value is copied each way; the setter builds the native colour on
      // the stack for the call.
      get { return new EntityColor { m_RGBM = Module1.GiSubEntityTraitsTrueColor(Native).m_RGBM }; }
      set { OdCmEntityColor color = new OdCmEntityColor { m_RGBM = value.m_RGBM }; Module1.GiSubEntityTraitsSetTrueColor(Native, &color); }
    }

    public override ObjectId VisualStyle
    {
      get { return new ObjectId((IntPtr)Module1.GiSubEntityTraitsVisualStyle(Native)); }
      set { Module1.GiSubEntityTraitsSetVisualStyle(Native, (OdDbStub*)value.m_id); }
    }

    public override Transparency Transparency
    {
      // The packed m_AM value is cast between uint and int, so a value with the top bit set
      // appears negative in mWhole.
      get { return new Transparency { mWhole = (int)Module1.GiSubEntityTraitsTransparency(Native).m_AM }; }
      set { OdCmTransparency transparency = new OdCmTransparency { m_AM = (uint)value.mWhole }; Module1.GiSubEntityTraitsSetTransparency(Native, &transparency); }
    }
  }
}
