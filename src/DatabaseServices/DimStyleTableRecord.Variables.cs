/*
 * Exposes the dimension variables of the record as typed properties, each a getter and setter pair
 * on one helper chosen by its type. Numbers, flags, text, the separator character, line weights
 * and colours all travel as invariant-culture text through Get and Set, so a value written under
 * one locale parses back the same under another. Only object ids skip the text form and use their
 * own native calls. Each getter reads the native record again, since nothing is cached here. When
 * the text is missing (null), each type falls back to its own fixed default.
 */
using System;
using System.Globalization;

namespace Teigha.DatabaseServices
{
  public partial class DimStyleTableRecord
  {
    /// <summary>
    /// Each property's getter and setter use the same upper-case name, so both always address one
    /// variable; keep that pairing when adding a property.
    /// </summary>
    public int Dimadec { get { return GetInt("DIMADEC"); } set { SetInt("DIMADEC", value); } }
    public bool Dimalt { get { return GetBool("DIMALT"); } set { SetBool("DIMALT", value); } }
    public int Dimaltd { get { return GetInt("DIMALTD"); } set { SetInt("DIMALTD", value); } }
    public double Dimaltf { get { return GetDouble("DIMALTF"); } set { SetDouble("DIMALTF", value); } }
    public double Dimaltrnd { get { return GetDouble("DIMALTRND"); } set { SetDouble("DIMALTRND", value); } }
    public int Dimalttd { get { return GetInt("DIMALTTD"); } set { SetInt("DIMALTTD", value); } }
    public int Dimalttz { get { return GetInt("DIMALTTZ"); } set { SetInt("DIMALTTZ", value); } }
    public int Dimaltu { get { return GetInt("DIMALTU"); } set { SetInt("DIMALTU", value); } }
    public int Dimaltz { get { return GetInt("DIMALTZ"); } set { SetInt("DIMALTZ", value); } }
    public string Dimapost { get { return GetString("DIMAPOST"); } set { SetString("DIMAPOST", value); } }
    public int Dimarcsym { get { return GetInt("DIMARCSYM"); } set { SetInt("DIMARCSYM", value); } }
    public double Dimasz { get { return GetDouble("DIMASZ"); } set { SetDouble("DIMASZ", value); } }
    public int Dimatfit { get { return GetInt("DIMATFIT"); } set { SetInt("DIMATFIT", value); } }
    public int Dimaunit { get { return GetInt("DIMAUNIT"); } set { SetInt("DIMAUNIT", value); } }
    public int Dimazin { get { return GetInt("DIMAZIN"); } set { SetInt("DIMAZIN", value); } }
    /// <summary>
    /// Block, linetype and leader-block variables are ids, read and written through GetId and SetId
    /// rather than as text.
    /// </summary>
    public ObjectId Dimblk { get { return GetId("DIMBLK"); } set { SetId("DIMBLK", value); } }
    public ObjectId Dimblk1 { get { return GetId("DIMBLK1"); } set { SetId("DIMBLK1", value); } }
    public ObjectId Dimblk2 { get { return GetId("DIMBLK2"); } set { SetId("DIMBLK2", value); } }
    public double Dimcen { get { return GetDouble("DIMCEN"); } set { SetDouble("DIMCEN", value); } }
    /// <summary>
    /// Colours round-trip through their packed RGBM number written as decimal text; see GetColor
    /// and SetColor.
    /// </summary>
    public Colors.Color Dimclrd { get { return GetColor("DIMCLRD"); } set { SetColor("DIMCLRD", value); } }
    public Colors.Color Dimclre { get { return GetColor("DIMCLRE"); } set { SetColor("DIMCLRE", value); } }
    public Colors.Color Dimclrt { get { return GetColor("DIMCLRT"); } set { SetColor("DIMCLRT", value); } }
    public int Dimdec { get { return GetInt("DIMDEC"); } set { SetInt("DIMDEC", value); } }
    public double Dimdle { get { return GetDouble("DIMDLE"); } set { SetDouble("DIMDLE", value); } }
    public double Dimdli { get { return GetDouble("DIMDLI"); } set { SetDouble("DIMDLI", value); } }
    /// <summary>
    /// The separator is a single character, and only the first character of the stored text is
    /// returned.
    /// </summary>
    public char Dimdsep { get { return GetChar("DIMDSEP"); } set { SetChar("DIMDSEP", value); } }
    public double Dimexe { get { return GetDouble("DIMEXE"); } set { SetDouble("DIMEXE", value); } }
    public double Dimexo { get { return GetDouble("DIMEXO"); } set { SetDouble("DIMEXO", value); } }
    public int Dimfrac { get { return GetInt("DIMFRAC"); } set { SetInt("DIMFRAC", value); } }
    public double Dimfxlen { get { return GetDouble("DIMFXLEN"); } set { SetDouble("DIMFXLEN", value); } }
    public bool DimfxlenOn { get { return GetBool("DIMFXLENON"); } set { SetBool("DIMFXLENON", value); } }
    public double Dimgap { get { return GetDouble("DIMGAP"); } set { SetDouble("DIMGAP", value); } }
    public double Dimjogang { get { return GetDouble("DIMJOGANG"); } set { SetDouble("DIMJOGANG", value); } }
    public int Dimjust { get { return GetInt("DIMJUST"); } set { SetInt("DIMJUST", value); } }
    public ObjectId Dimldrblk { get { return GetId("DIMLDRBLK"); } set { SetId("DIMLDRBLK", value); } }
    public double Dimlfac { get { return GetDouble("DIMLFAC"); } set { SetDouble("DIMLFAC", value); } }
    public bool Dimlim { get { return GetBool("DIMLIM"); } set { SetBool("DIMLIM", value); } }
    public ObjectId Dimltex1 { get { return GetId("DIMLTEX1"); } set { SetId("DIMLTEX1", value); } }
    public ObjectId Dimltex2 { get { return GetId("DIMLTEX2"); } set { SetId("DIMLTEX2", value); } }
    public ObjectId Dimltype { get { return GetId("DIMLTYPE"); } set { SetId("DIMLTYPE", value); } }
    public int Dimlunit { get { return GetInt("DIMLUNIT"); } set { SetInt("DIMLUNIT", value); } }
    /// <summary>
    /// Line weights are stored as the enum's integer, so ByLayer is written as "-1" and read back
    /// by a cast.
    /// </summary>
    public LineWeight Dimlwd { get { return GetLineWeight("DIMLWD"); } set { SetLineWeight("DIMLWD", value); } }
    public LineWeight Dimlwe { get { return GetLineWeight("DIMLWE"); } set { SetLineWeight("DIMLWE", value); } }
    public string Dimpost { get { return GetString("DIMPOST"); } set { SetString("DIMPOST", value); } }
    public double Dimrnd { get { return GetDouble("DIMRND"); } set { SetDouble("DIMRND", value); } }
    public bool Dimsah { get { return GetBool("DIMSAH"); } set { SetBool("DIMSAH", value); } }
    public double Dimscale { get { return GetDouble("DIMSCALE"); } set { SetDouble("DIMSCALE", value); } }
    public bool Dimsd1 { get { return GetBool("DIMSD1"); } set { SetBool("DIMSD1", value); } }
    public bool Dimsd2 { get { return GetBool("DIMSD2"); } set { SetBool("DIMSD2", value); } }
    public bool Dimse1 { get { return GetBool("DIMSE1"); } set { SetBool("DIMSE1", value); } }
    public bool Dimse2 { get { return GetBool("DIMSE2"); } set { SetBool("DIMSE2", value); } }
    public bool Dimsoxd { get { return GetBool("DIMSOXD"); } set { SetBool("DIMSOXD", value); } }
    public int Dimtad { get { return GetInt("DIMTAD"); } set { SetInt("DIMTAD", value); } }
    public int Dimtdec { get { return GetInt("DIMTDEC"); } set { SetInt("DIMTDEC", value); } }
    public double Dimtfac { get { return GetDouble("DIMTFAC"); } set { SetDouble("DIMTFAC", value); } }
    public int Dimtfill { get { return GetInt("DIMTFILL"); } set { SetInt("DIMTFILL", value); } }
    public Colors.Color Dimtfillclr { get { return GetColor("DIMTFILLCLR"); } set { SetColor("DIMTFILLCLR", value); } }
    public bool Dimtih { get { return GetBool("DIMTIH"); } set { SetBool("DIMTIH", value); } }
    public bool Dimtix { get { return GetBool("DIMTIX"); } set { SetBool("DIMTIX", value); } }
    public double Dimtm { get { return GetDouble("DIMTM"); } set { SetDouble("DIMTM", value); } }
    public int Dimtmove { get { return GetInt("DIMTMOVE"); } set { SetInt("DIMTMOVE", value); } }
    public bool Dimtofl { get { return GetBool("DIMTOFL"); } set { SetBool("DIMTOFL", value); } }
    public bool Dimtoh { get { return GetBool("DIMTOH"); } set { SetBool("DIMTOH", value); } }
    public bool Dimtol { get { return GetBool("DIMTOL"); } set { SetBool("DIMTOL", value); } }
    public int Dimtolj { get { return GetInt("DIMTOLJ"); } set { SetInt("DIMTOLJ", value); } }
    public double Dimtp { get { return GetDouble("DIMTP"); } set { SetDouble("DIMTP", value); } }
    public double Dimtsz { get { return GetDouble("DIMTSZ"); } set { SetDouble("DIMTSZ", value); } }
    public double Dimtvp { get { return GetDouble("DIMTVP"); } set { SetDouble("DIMTVP", value); } }
    public double Dimtxt { get { return GetDouble("DIMTXT"); } set { SetDouble("DIMTXT", value); } }
    public int Dimtzin { get { return GetInt("DIMTZIN"); } set { SetInt("DIMTZIN", value); } }
    public bool Dimupt { get { return GetBool("DIMUPT"); } set { SetBool("DIMUPT", value); } }
    public int Dimzin { get { return GetInt("DIMZIN"); } set { SetInt("DIMZIN", value); } }

    // The dimension variables are kept as text by the native record, under their upper-case names.
    private unsafe string Get(string name) { return Module1.DimVar(GetImpObj(), name); }
    /// <summary>
    /// Stores the text exactly as given; the typed setters below do the conversion to text.
    /// </summary>
    private unsafe void Set(string name, string value) { Module1.SetDimVar(GetImpObj(), name, value); }
    /// <summary>
    /// A missing value reads as 0. Text that isn't an integer in invariant form, such as "1.5",
    /// makes int.Parse throw FormatException.
    /// </summary>
    private int GetInt(string name) { return int.Parse(Get(name) ?? "0", CultureInfo.InvariantCulture); }
    private void SetInt(string name, int value) { Set(name, value.ToString(CultureInfo.InvariantCulture)); }
    /// <summary>
    /// The invariant culture keeps the dot as the decimal point, so "2.5" reads as 2.5 even where
    /// the current culture uses a comma.
    /// </summary>
    private double GetDouble(string name) { return double.Parse(Get(name) ?? "0", CultureInfo.InvariantCulture); }
    /// <summary>
    /// The "R" format writes enough digits to parse back the identical double, so a value such as
    /// 0.1 survives a set followed by a get unchanged.
    /// </summary>
    private void SetDouble(string name, double value) { Set(name, value.ToString("R", CultureInfo.InvariantCulture)); }
    /// <summary>
    /// Any non-zero stored integer counts as true: "2" reads as true, and writing that back through
    /// SetBool stores "1".
    /// </summary>
    private bool GetBool(string name) { return GetInt(name) != 0; }
    private void SetBool(string name, bool value) { SetInt(name, value ? 1 : 0); }
    /// <summary>
    /// A missing string reads as empty, never as null.
    /// </summary>
    private string GetString(string name) { return Get(name) ?? ""; }
    private void SetString(string name, string value) { Set(name, value); }
    /// <summary>
    /// A missing separator reads as '.'.
    /// </summary>
    private char GetChar(string name) { return (Get(name) ?? ".")[0]; }
    private void SetChar(string name, char value) { Set(name, value.ToString()); }
    /// <summary>
    /// There is no range check, so any stored integer becomes a LineWeight, even one with no named
    /// member.
    /// </summary>
    private LineWeight GetLineWeight(string name) { return (LineWeight)GetInt(name); }
    private void SetLineWeight(string name, LineWeight value) { SetInt(name, (int)value); }
    /// <summary>
    /// Ids use their own native calls and carry the raw id value directly instead of text.
    /// </summary>
    private unsafe ObjectId GetId(string name) { return new ObjectId(Module1.DimVarId(GetImpObj(), name)); }
    private unsafe void SetId(string name, ObjectId value) { Module1.SetDimVarId(GetImpObj(), name, value.m_id); }
    /// <summary>
    /// Get is called twice, once to test for null and once to parse. A missing colour becomes
    /// ByBlockColor; otherwise the text is parsed as an unsigned packed colour. The new native
    /// colour is wrapped with autoDelete true.
    /// </summary>
    private unsafe Colors.Color GetColor(string name) { return new Colors.Color(new IntPtr(Module1.CmColorNew(Get(name) == null ? Module1.ByBlockColor : uint.Parse(Get(name), CultureInfo.InvariantCulture))), true); }
    /// <summary>
    /// Stores the colour's packed RGBM value from CmColorRGBM as invariant decimal text, the same
    /// form GetColor parses.
    /// </summary>
    private unsafe void SetColor(string name, Colors.Color value) { Set(name, Module1.CmColorRGBM(value.GetImpObj()).ToString(CultureInfo.InvariantCulture)); }
  }
}
