using Teigha.Geometry;

internal static unsafe partial class Module1
{
  /// <summary>Throws the library's exception for a native error status.</summary>
  internal static void CheckResult(OdResult result)
  {
    if (result != OdResult.eOk)
      throw new Teigha.Runtime.Exception((Teigha.Runtime.ErrorStatus)result);
  }

  /// <summary>Throws for a native error status, else reads the points the native side put into the array.</summary>
  internal static void CheckResult(OdResult result, Point3dCollection points)
  {
    // The status is checked first, so a failed call throws before points reloads anything from
    // native memory.
    CheckResult(result);
    points.Reload();
  }

  /// <summary>A native OdDbFullSubentPathArray holding the paths.</summary>
  internal static OdDbFullSubentPathArray SubentPathArray(Teigha.DatabaseServices.FullSubentityPath[] paths)
  {
    OdDbFullSubentPathArray array = default(OdDbFullSubentPathArray);
    // Sizing first makes every index below paths.Length valid for At; an empty input gives an
    // empty array.
    DbFullSubentPathArray_Resize(&array, (uint)paths.Length);
    for (int i = 0; i < paths.Length; i++)
      paths[i].CopyToUnmanagedObject(new System.IntPtr(DbFullSubentPathArray_At(&array, (uint)i)));
    return array;
  }
}
