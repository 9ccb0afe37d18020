/*
 * Exposes the dimension-style settings of a native dimension entity as managed properties, each
 * read or written through a DimStyleTableRecord obtained from GetDimstyleData and stored back with
 * SetDimstyleData. The Dim* properties map one-to-one onto record fields, and every setter does a
 * read-modify-write of the whole record. A few higher-level properties sit on top of these: prefix
 * and suffix properties split and rebuild the Dimpost and Dimapost strings around the "<>" marker.
 * The zero-suppression flags test or toggle bits of Dimzin, Dimaltz, Dimtzin, Dimalttz and Dimazin
 * through the static Read and Write helpers at the end. Center-mark size and type are both derived
 * from the single signed value Dimcen.
 */
using System;
using System.ComponentModel;

using Teigha.Geometry;
using Teigha.Runtime;
using Teigha.Colors;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbDimension")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.Dimension, TD_Mgd]], TD_Mgd")]
  public abstract partial class Dimension : Entity
  {
    /// <summary>
    /// Reinterprets the wrapper's unmanaged handle as a pointer to the native dimension object, so
    /// the pointer is only usable while this wrapper still holds its native object.
    /// </summary>
    internal unsafe OdDbDimension* GetImpObj()
    {
      return (OdDbDimension*)UnmanagedObject.ToPointer();
    }
    /// <summary>
    /// No field is set here; the native pointer and the autoDelete flag go straight to the Entity
    /// base constructor.
    /// </summary>
    protected internal Dimension(IntPtr unmanagedObjPtr, bool autoDelete) : 
      base(unmanagedObjPtr, autoDelete) { }
    /// <summary>
    /// Reports the magnitude of Dimcen with its sign dropped, since the sign is read separately by
    /// CenterMarkType; for Dimcen = -0.09 this gives 0.09. There is only a getter, so size changes
    /// go through Dimcen.
    /// </summary>
    [UnitType(UnitType.Unitless)]
    public double CenterMarkSize { [Category("Lines & Arrows")] get { return Math.Abs(GetDimstyleData().Dimcen); } }
    /// <summary>
    /// Derived from the sign of Dimcen alone: 0 gives None, a positive value gives Mark and a
    /// negative one gives Line. For example Dimcen = 0.09 yields Mark and -0.09 yields Line, while
    /// CenterMarkSize is 0.09 in both cases. Zero is tested with ==, so any tiny nonzero value
    /// still counts as Mark or Line.
    /// </summary>
    public DimensionCenterMarkType CenterMarkType { [Category("Lines & Arrows")] get { double size = GetDimstyleData().Dimcen; if (size == 0) return DimensionCenterMarkType.None; return size > 0 ? DimensionCenterMarkType.Mark : DimensionCenterMarkType.Line; } }
    /// <summary>
    /// Reads and rewrites only the text before "&lt;&gt;" in Dimapost and keeps what follows it;
    /// the setter reads Dimapost, rebuilds it and assigns it back, which itself round-trips the
    /// style record. For Dimapost "[&lt;&gt;]" the getter returns "[" and setting "(" stores
    /// "(&lt;&gt;]".
    /// </summary>
    public virtual string AlternatePrefix { [Category("Alternate Units")] get { return ReadDimensionPrefix(Dimapost); } set { Dimapost = WriteDimensionPrefix(Dimapost, value); } }
    /// <summary>
    /// Counterpart of AlternatePrefix for the text after "&lt;&gt;". Both go through the virtual
    /// Dimapost property rather than the record directly, so a subclass override of Dimapost also
    /// changes what these two read and write.
    /// </summary>
    public virtual string AlternateSuffix { [Category("Alternate Units")] get { return ReadDimensionSuffix(Dimapost); } set { Dimapost = WriteDimensionSuffix(Dimapost, value); } }
    /// <summary>
    /// Leading and trailing zeros for alternate units are bits 4 and 8 of Dimaltz; each of these
    /// two setters toggles only its own bit and writes the whole integer back through Dimaltz, so
    /// the other bits keep their values.
    /// </summary>
    public virtual bool AltSuppressLeadingZeros { [Category("Alternate Units")] get { return ReadSuppressLeadingZeros(Dimaltz); } set { Dimaltz = WriteSuppressLeadingZeros(Dimaltz, value); } }
    public virtual bool AltSuppressTrailingZeros { [Category("Alternate Units")] get { return ReadSuppressTrailingZeros(Dimaltz); } set { Dimaltz = WriteSuppressTrailingZeros(Dimaltz, value); } }
    /// <summary>
    /// Feet and inches suppression are decoded from the low two bits of Dimaltz together rather
    /// than from a bit each: low bits 0 make both properties true, 3 only feet, 2 only inches and 1
    /// neither.
    /// </summary>
    public virtual bool AltSuppressZeroFeet { [Category("Alternate Units")] get { return ReadSuppressZeroFeet(Dimaltz); } set { Dimaltz = WriteSuppressZeroFeet(Dimaltz, value); } }
    public virtual bool AltSuppressZeroInches { [Category("Alternate Units")] get { return ReadSuppressZeroInches(Dimaltz); } set { Dimaltz = WriteSuppressZeroInches(Dimaltz, value); } }
    /// <summary>
    /// Same bit layout as the Alt* flags above, applied to Dimalttz instead of Dimaltz.
    /// </summary>
    public virtual bool AltToleranceSuppressLeadingZeros { [Category("Tolerances")] get { return ReadSuppressLeadingZeros(Dimalttz); } set { Dimalttz = WriteSuppressLeadingZeros(Dimalttz, value); } }
    public virtual bool AltToleranceSuppressTrailingZeros { [Category("Tolerances")] get { return ReadSuppressTrailingZeros(Dimalttz); } set { Dimalttz = WriteSuppressTrailingZeros(Dimalttz, value); } }
    public virtual bool AltToleranceSuppressZeroFeet { [Category("Tolerances")] get { return ReadSuppressZeroFeet(Dimalttz); } set { Dimalttz = WriteSuppressZeroFeet(Dimalttz, value); } }
    public virtual bool AltToleranceSuppressZeroInches { [Category("Tolerances")] get { return ReadSuppressZeroInches(Dimalttz); } set { Dimalttz = WriteSuppressZeroInches(Dimalttz, value); } }
    /// <summary>
    /// Prefix and Suffix work like AlternatePrefix and AlternateSuffix but on Dimpost; with Dimpost
    /// "&lt;&gt; mm" the prefix is empty and the suffix is " mm". When Dimpost has no "&lt;&gt;" at
    /// all, both read as empty, and writing either one produces a string with "&lt;&gt;" that no
    /// longer contains the old text, e.g. "mm" with prefix "A" becomes "A&lt;&gt;".
    /// </summary>
    public virtual string Prefix { [Category("Primary Units")] get { return ReadDimensionPrefix(Dimpost); } set { Dimpost = WriteDimensionPrefix(Dimpost, value); } }
    public virtual string Suffix { [Category("Primary Units")] get { return ReadDimensionSuffix(Dimpost); } set { Dimpost = WriteDimensionSuffix(Dimpost, value); } }
    /// <summary>
    /// Angular zero suppression uses the two lowest bits of Dimazin as plain flags, bit 1 for
    /// leading and bit 2 for trailing, unlike the linear flags, which sit at 4 and 8 and leave the
    /// low bits to feet and inches.
    /// </summary>
    public virtual bool SuppressAngularLeadingZeros { [Category("Primary Units")] get { return ReadSuppressAngularLeadingZeros(Dimazin); } set { Dimazin = WriteSuppressAngularLeadingZeros(Dimazin, value); } }
    public virtual bool SuppressAngularTrailingZeros { [Category("Primary Units")] get { return ReadSuppressAngularTrailingZeros(Dimazin); } set { Dimazin = WriteSuppressAngularTrailingZeros(Dimazin, value); } }
    /// <summary>
    /// Primary-unit flags on Dimzin, with the same layout as the Dimaltz group: bits 4 and 8 for
    /// leading and trailing zeros, the low two bits for feet and inches.
    /// </summary>
    public virtual bool SuppressLeadingZeros { [Category("Primary Units")] get { return ReadSuppressLeadingZeros(Dimzin); } set { Dimzin = WriteSuppressLeadingZeros(Dimzin, value); } }
    public virtual bool SuppressTrailingZeros { [Category("Primary Units")] get { return ReadSuppressTrailingZeros(Dimzin); } set { Dimzin = WriteSuppressTrailingZeros(Dimzin, value); } }
    public virtual bool SuppressZeroFeet { [Category("Primary Units")] get { return ReadSuppressZeroFeet(Dimzin); } set { Dimzin = WriteSuppressZeroFeet(Dimzin, value); } }
    public virtual bool SuppressZeroInches { [Category("Primary Units")] get { return ReadSuppressZeroInches(Dimzin); } set { Dimzin = WriteSuppressZeroInches(Dimzin, value); } }
    /// <summary>
    /// Tolerance flags use the same layout again, on Dimtzin.
    /// </summary>
    public virtual bool ToleranceSuppressLeadingZeros { [Category("Tolerances")] get { return ReadSuppressLeadingZeros(Dimtzin); } set { Dimtzin = WriteSuppressLeadingZeros(Dimtzin, value); } }
    public virtual bool ToleranceSuppressTrailingZeros { [Category("Tolerances")] get { return ReadSuppressTrailingZeros(Dimtzin); } set { Dimtzin = WriteSuppressTrailingZeros(Dimtzin, value); } }
    public virtual bool ToleranceSuppressZeroFeet { [Category("Tolerances")] get { return ReadSuppressZeroFeet(Dimtzin); } set { Dimtzin = WriteSuppressZeroFeet(Dimtzin, value); } }
    public virtual bool ToleranceSuppressZeroInches { [Category("Tolerances")] get { return ReadSuppressZeroInches(Dimtzin); } set { Dimtzin = WriteSuppressZeroInches(Dimtzin, value); } }
    /// <summary>
    /// Each Dim* property below follows one pattern: the getter returns one field of the record
    /// from GetDimstyleData, and the setter fetches that record, changes one field and passes the
    /// whole record to SetDimstyleData, so every other field is written back with the value just
    /// read.
    /// </summary>
    public virtual int Dimadec { [Category("Primary Units")] get { return GetDimstyleData().Dimadec; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimadec = value; SetDimstyleData(rec); } }
    public virtual bool Dimalt { [Category("Alternate Units")] get { return GetDimstyleData().Dimalt; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimalt = value; SetDimstyleData(rec); } }
    public virtual int Dimaltd { [Category("Alternate Units")] get { return GetDimstyleData().Dimaltd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimaltd = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Unitless)]
    public virtual double Dimaltf { [Category("Alternate Units")] get { return GetDimstyleData().Dimaltf; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimaltf = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimaltrnd { [Category("Alternate Units")] get { return GetDimstyleData().Dimaltrnd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimaltrnd = value; SetDimstyleData(rec); } }
    public virtual int Dimalttd { [Category("Tolerances")] get { return GetDimstyleData().Dimalttd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimalttd = value; SetDimstyleData(rec); } }
    public virtual int Dimalttz { [Category("Alternate Units")] get { return GetDimstyleData().Dimalttz; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimalttz = value; SetDimstyleData(rec); } }
    public virtual int Dimaltu { [Category("Alternate Units")] get { return GetDimstyleData().Dimaltu; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimaltu = value; SetDimstyleData(rec); } }
    public virtual int Dimaltz { [Category("Alternate Units")] get { return GetDimstyleData().Dimaltz; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimaltz = value; SetDimstyleData(rec); } }
    /// <summary>
    /// Dimapost is the raw string that AlternatePrefix and AlternateSuffix parse; assigning it
    /// directly replaces both parts at once.
    /// </summary>
    public virtual string Dimapost { [Category("Text")] get { return GetDimstyleData().Dimapost; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimapost = value; SetDimstyleData(rec); } }
    public virtual int Dimarcsym { [Category("Text")] get { return GetDimstyleData().Dimarcsym; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimarcsym = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimasz { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimasz; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimasz = value; SetDimstyleData(rec); } }
    public virtual int Dimatfit { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimatfit; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimatfit = value; SetDimstyleData(rec); } }
    public virtual int Dimaunit { [Category("Primary Units")] get { return GetDimstyleData().Dimaunit; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimaunit = value; SetDimstyleData(rec); } }
    public virtual int Dimazin { [Category("Alternate Units")] get { return GetDimstyleData().Dimazin; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimazin = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimblk { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimblk; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimblk = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimblk1 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimblk1; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimblk1 = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimblk2 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimblk2; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimblk2 = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimcen { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimcen; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimcen = value; SetDimstyleData(rec); } }
    public virtual Color Dimclrd { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimclrd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimclrd = value; SetDimstyleData(rec); } }
    public virtual Color Dimclre { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimclre; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimclre = value; SetDimstyleData(rec); } }
    public virtual Color Dimclrt { [Category("Text")] get { return GetDimstyleData().Dimclrt; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimclrt = value; SetDimstyleData(rec); } }
    public virtual int Dimdec { [Category("Primary Units")] get { return GetDimstyleData().Dimdec; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimdec = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimdle { [Category("Geometry")] get { return GetDimstyleData().Dimdle; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimdle = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimdli { [Category("Geometry")] get { return GetDimstyleData().Dimdli; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimdli = value; SetDimstyleData(rec); } }
    public virtual char Dimdsep { get { return GetDimstyleData().Dimdsep; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimdsep = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimexe { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimexe; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimexe = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimexo { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimexo; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimexo = value; SetDimstyleData(rec); } }
    public virtual int Dimfrac { [Category("Text")] get { return GetDimstyleData().Dimfrac; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimfrac = value; SetDimstyleData(rec); } }
    /// <summary>
    /// Dimfxlen holds a length and DimfxlenOn is a separate switch; they are stored and set
    /// independently, each with its own record round trip.
    /// </summary>
    public virtual double Dimfxlen { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimfxlen; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimfxlen = value; SetDimstyleData(rec); } }
    public virtual bool DimfxlenOn { [Category("Lines & Arrows")] get { return GetDimstyleData().DimfxlenOn; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.DimfxlenOn = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimgap { [Category("Text")] get { return GetDimstyleData().Dimgap; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimgap = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.AngleNotTransformed)]
    public virtual double Dimjogang { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimjogang; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimjogang = value; SetDimstyleData(rec); } }
    public virtual int Dimjust { [Category("Text")] get { return GetDimstyleData().Dimjust; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimjust = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimldrblk { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimldrblk; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimldrblk = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Unitless)]
    public virtual double Dimlfac { [Category("Primary Units")] get { return GetDimstyleData().Dimlfac; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimlfac = value; SetDimstyleData(rec); } }
    public virtual bool Dimlim { [Category("Tolerances")] get { return GetDimstyleData().Dimlim; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimlim = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimltex1 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimltex1; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimltex1 = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimltex2 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimltex2; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimltex2 = value; SetDimstyleData(rec); } }
    public virtual ObjectId Dimltype { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimltype; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimltype = value; SetDimstyleData(rec); } }
    public virtual int Dimlunit { [Category("Primary Units")] get { return GetDimstyleData().Dimlunit; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimlunit = value; SetDimstyleData(rec); } }
    public virtual LineWeight Dimlwd { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimlwd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimlwd = value; SetDimstyleData(rec); } }
    public virtual LineWeight Dimlwe { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimlwe; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimlwe = value; SetDimstyleData(rec); } }
    /// <summary>
    /// Dimpost is the raw string behind Prefix and Suffix: text before the first "&lt;&gt;" is the
    /// prefix and text after it the suffix.
    /// </summary>
    public virtual string Dimpost { [Category("Primary Units")] get { return GetDimstyleData().Dimpost; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimpost = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimrnd { [Category("Primary Units")] get { return GetDimstyleData().Dimrnd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimrnd = value; SetDimstyleData(rec); } }
    public virtual bool Dimsah { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimsah; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimsah = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Unitless)]
    public virtual double Dimscale { [Category("Fit")] get { return GetDimstyleData().Dimscale; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimscale = value; SetDimstyleData(rec); } }
    public virtual bool Dimsd1 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimsd1; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimsd1 = value; SetDimstyleData(rec); } }
    public virtual bool Dimsd2 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimsd2; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimsd2 = value; SetDimstyleData(rec); } }
    public virtual bool Dimse1 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimse1; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimse1 = value; SetDimstyleData(rec); } }
    public virtual bool Dimse2 { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimse2; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimse2 = value; SetDimstyleData(rec); } }
    public virtual bool Dimsoxd { [Category("Fit")] get { return GetDimstyleData().Dimsoxd; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimsoxd = value; SetDimstyleData(rec); } }
    public virtual int Dimtad { [Category("Text")] get { return GetDimstyleData().Dimtad; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtad = value; SetDimstyleData(rec); } }
    public virtual int Dimtdec { [Category("Tolerances")] get { return GetDimstyleData().Dimtdec; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtdec = value; SetDimstyleData(rec); } }
    public virtual double Dimtfac { [Category("Text")] get { return GetDimstyleData().Dimtfac; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtfac = value; SetDimstyleData(rec); } }
    public virtual int Dimtfill { [Category("Text")] get { return GetDimstyleData().Dimtfill; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtfill = value; SetDimstyleData(rec); } }
    public virtual Color Dimtfillclr { [Category("Text")] get { return GetDimstyleData().Dimtfillclr; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtfillclr = value; SetDimstyleData(rec); } }
    public virtual bool Dimtih { [Category("Text")] get { return GetDimstyleData().Dimtih; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtih = value; SetDimstyleData(rec); } }
    public virtual bool Dimtix { [Category("Fit")] get { return GetDimstyleData().Dimtix; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtix = value; SetDimstyleData(rec); } }
    public virtual double Dimtm { [Category("Tolerances")] get { return GetDimstyleData().Dimtm; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtm = value; SetDimstyleData(rec); } }
    public virtual int Dimtmove { [Category("Fit")] get { return GetDimstyleData().Dimtmove; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtmove = value; SetDimstyleData(rec); } }
    public virtual bool Dimtofl { [Category("Fit")] get { return GetDimstyleData().Dimtofl; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtofl = value; SetDimstyleData(rec); } }
    public virtual bool Dimtoh { [Category("Text")] get { return GetDimstyleData().Dimtoh; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtoh = value; SetDimstyleData(rec); } }
    public virtual bool Dimtol { [Category("Tolerances")] get { return GetDimstyleData().Dimtol; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtol = value; SetDimstyleData(rec); } }
    public virtual int Dimtolj { [Category("Tolerances")] get { return GetDimstyleData().Dimtolj; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtolj = value; SetDimstyleData(rec); } }
    public virtual double Dimtp { [Category("Tolerances")] get { return GetDimstyleData().Dimtp; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtp = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Distance)]
    public virtual double Dimtsz { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimtsz; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtsz = value; SetDimstyleData(rec); } }
    [UnitType(UnitType.Unitless)]
    public virtual double Dimtvp { [Category("Lines & Arrows")] get { return GetDimstyleData().Dimtvp; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtvp = value; SetDimstyleData(rec); } }
    public virtual double Dimtxt { [Category("Text")] get { return GetDimstyleData().Dimtxt; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtxt = value; SetDimstyleData(rec); } }
    /// <summary>
    /// Dimtzin, like Dimzin below, is the raw integer behind a group of zero-suppression
    /// properties; writing it directly replaces every flag in that group at once.
    /// </summary>
    public virtual int Dimtzin { [Category("Text")] get { return GetDimstyleData().Dimtzin; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimtzin = value; SetDimstyleData(rec); } }
    public virtual bool Dimupt { [Category("Text")] get { return GetDimstyleData().Dimupt; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimupt = value; SetDimstyleData(rec); } }
    public virtual int Dimzin { [Category("Text")] get { return GetDimstyleData().Dimzin; } set { Teigha.DatabaseServices.DimStyleTableRecord rec = GetDimstyleData(); rec.Dimzin = value; SetDimstyleData(rec); } }

    /// <summary>
    /// Returns the text before the first "&lt;&gt;" in sysvar, or empty when there is no marker or
    /// it starts the string. For "R&lt;&gt;mm" the marker is at index 1 and "R" is returned; for
    /// "&lt;&gt;mm" it is at 0 and the result is empty.
    /// </summary>
    static string ReadDimensionPrefix(string sysvar)
    {
      int index = sysvar.IndexOf("<>");
      if (index > 0)
        return sysvar.Substring(0, index);
      return string.Empty;
    }

    /// <summary>
    /// Returns the text after the first "&lt;&gt;", or empty when the marker is missing or ends the
    /// string. For "R&lt;&gt;mm" the marker is at 1, the start moves to 3 and "mm" is returned; for
    /// "R&lt;&gt;" the start becomes 3, equal to the length, so the result is empty.
    /// </summary>
    static string ReadDimensionSuffix(string sysvar)
    {
      const string valueSeparator = "<>";
      int index = sysvar.IndexOf(valueSeparator);
      if (index >= 0)
      {
        // Skips past both marker characters so the suffix does not include them.
        index += valueSeparator.Length;
        // Catches the case where "<>" is the last thing in the string, leaving nothing to return.
        if (index < sysvar.Length)
          return sysvar.Substring(index);
      }
      return string.Empty;
    }

    /// <summary>
    /// Bit 1 alone: a value of 3 has both angular flags set, while 2 has only the trailing one.
    /// </summary>
    static bool ReadSuppressAngularLeadingZeros(int value)
    {
      return (value & 1) != 0;
    }

    static bool ReadSuppressAngularTrailingZeros(int value)
    {
      return ((value >> 1) & 1) != 0;
    }

    /// <summary>
    /// Bit 4: Dimzin = 12 has this and bit 8 set, and since its low two bits are 0 the feet and
    /// inches readers also report true for it.
    /// </summary>
    static bool ReadSuppressLeadingZeros(int value)
    {
      return ((value >> 2) & 1) != 0;
    }

    static bool ReadSuppressTrailingZeros(int value)
    {
      return ((value >> 3) & 1) != 0;
    }

    /// <summary>
    /// True when the low two bits are 0 or 3, so for 12 (low bits 0) and 7 (low bits 3) feet
    /// suppression reads true, but for 6 (low bits 2) it reads false.
    /// </summary>
    static bool ReadSuppressZeroFeet(int value)
    {
      return ReadSuppressZeroFeetAndInches(value) || (value & 0x3) == 0x3;
    }

    /// <summary>
    /// Low two bits of zero mean both feet and inches are suppressed, which is why
    /// ReadSuppressZeroFeet and ReadSuppressZeroInches each start from this test.
    /// </summary>
    static bool ReadSuppressZeroFeetAndInches(int value)
    {
      return (value & 0x3) == 0x0;
    }

    /// <summary>
    /// True when the low two bits are 0 or 2; for 6 this is true and for 7 false, the mirror image
    /// of ReadSuppressZeroFeet.
    /// </summary>
    static bool ReadSuppressZeroInches(int value)
    {
      return ReadSuppressZeroFeetAndInches(value) || (value & 0x3) == 0x2;
    }

    /// <summary>
    /// Rebuilds the string as prefix, then "&lt;&gt;", then the existing suffix; the suffix has to
    /// be read from the old string because the old prefix is thrown away. For "R&lt;&gt;mm" and
    /// prefix "D" the result is "D&lt;&gt;mm"; for an empty sysvar it is just the prefix followed
    /// by "&lt;&gt;".
    /// </summary>
    static string WriteDimensionPrefix(string sysvar, string prefix)
    {
      const string valueSeparator = "<>";
      string suffix = ReadDimensionSuffix(sysvar);
      if (string.IsNullOrEmpty(sysvar))
        return prefix + valueSeparator;
      return prefix + valueSeparator + suffix;
    }

    /// <summary>
    /// Keeps the current prefix and puts the new suffix after "&lt;&gt;": "R&lt;&gt;mm" with suffix
    /// "in" becomes "R&lt;&gt;in", and a string with no "&lt;&gt;" becomes "&lt;&gt;" plus the
    /// suffix, because its prefix reads as empty.
    /// </summary>
    static string WriteDimensionSuffix(string sysvar, string suffix)
    {
      const string valueSeparator = "<>";
      return ReadDimensionPrefix(sysvar) + valueSeparator + suffix;
    }

    /// <summary>
    /// Sets or clears bit 1 and leaves every other bit of previousValue unchanged: 2 with true
    /// gives 3, and 3 with false gives 2.
    /// </summary>
    static int WriteSuppressAngularLeadingZeros(int previousValue, bool newValue)
    {
      if (newValue)
        return previousValue | 1;
      return previousValue & ~1;
    }

    /// <summary>
    /// Same for bit 2: 1 with true gives 3, and 3 with false gives 1.
    /// </summary>
    static int WriteSuppressAngularTrailingZeros(int previousValue, bool newValue)
    {
      if (newValue)
        return previousValue | 2;
      return previousValue & ~2;
    }

    /// <summary>
    /// Bit 4 for leading zeros: a Dimzin of 3 with true becomes 7 and goes back to 3 with false, so
    /// the feet and inches bits are kept.
    /// </summary>
    static int WriteSuppressLeadingZeros(int previousValue, bool newValue)
    {
      if (newValue)
        return previousValue | 4;
      return previousValue & ~4;
    }

    /// <summary>
    /// Bit 8 for trailing zeros: 4 with true gives 12, and 12 with false gives 4.
    /// </summary>
    static int WriteSuppressTrailingZeros(int previousValue, bool newValue)
    {
      if (newValue)
        return previousValue | 8;
      return previousValue & ~8;
    }
  }
}
