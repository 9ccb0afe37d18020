/*
 * Static helpers for symbol names and paths. Most members throw NotSupportedException whatever
 * their input. The two block and insert path-name conversions return an empty string without
 * reading their argument. IsRegAppAcadName compares its argument with RegAppAcadName.
 * GetTextStyleStandardId asks native code for a database's standard text style id and wraps the
 * result in an ObjectId.
 */
namespace Teigha.DatabaseServices
{
  public sealed partial class SymbolUtilityServices
  {
    /// <summary>
    /// pathName is never read, so any input, including null, gives the same empty result.
    /// </summary>
    public static string GetBlockNameFromInsertPathName(string pathName) { return string.Empty; }

    public static string GetInsertPathNameFromBlockName(string blockName) { return string.Empty; }

    /// <summary>
    /// Throws for every combination of the two flags, so no length limit can be obtained here.
    /// </summary>
    public static int GetMaxSymbolNameLength([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isNewName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool compatibilityMode)
    {
      throw new System.NotSupportedException();
    }

    public static string GetPathNameFromSymbolName(string symbolName, string extensions)
    {
      throw new System.NotSupportedException();
    }

    public static string GetSymbolNameFromPathName(string pathName, string extensions)
    {
      throw new System.NotSupportedException();
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsBlockLayoutName(string name)
    {
      throw new System.NotSupportedException();
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsCompatibilityMode(Teigha.DatabaseServices.Database database)
    {
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Uses string ==, which is ordinal and case-sensitive, so a name differing only in letter case
    /// returns false, as does null unless RegAppAcadName is null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsRegAppAcadName(string name) { return name == RegAppAcadName; }

    public static string MakeDependentName(string dwgName, string symbolName)
    {
      throw new System.NotSupportedException();
    }

    public static string PreValidateSymbolName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool preserveCase)
    {
      throw new System.NotSupportedException();
    }

    public static string RepairPreExtendedSymbolName(string oldName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowVerticalBar)
    {
      throw new System.NotSupportedException();
    }

    public static string RepairSymbolName(string oldName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowVerticalBar)
    {
      throw new System.NotSupportedException();
    }

    public static Teigha.Runtime.ErrorStatus ValidateCompatibleSymbolName(string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isNewName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowVerticalBar, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool compatibilityMode)
    {
      throw new System.NotSupportedException();
    }

    public static void ValidatePreExtendedSymbolName(string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowVerticalBar)
    {
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Throws rather than validating, so no name passes or fails through this call.
    /// </summary>
    public static void ValidateSymbolName(string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowVerticalBar)
    {
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// The database's native pointer goes straight to the native lookup; a null database throws
    /// NullReferenceException when GetImpObj is called on it.
    /// </summary>
    public static unsafe Teigha.DatabaseServices.ObjectId GetTextStyleStandardId(Teigha.DatabaseServices.Database database)
    {
      return new ObjectId(NativeMethods.GetTextStyleStandardId(database.GetImpObj()));
    }
  }
}
