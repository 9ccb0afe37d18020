using System.Runtime.InteropServices;
using Teigha.Geometry;
using Teigha.Runtime;
using System;

namespace Teigha.DatabaseServices
{
  #region class Graph

  [Wrapper("OdDbGraph")]
  public class Graph
  : DisposableWrapper
  {
    /// <summary>
    /// Reinterprets the wrapped pointer as OdDbGraph. The result is only meaningful while the
    /// wrapper still holds a live unmanaged object.
    /// </summary>
    unsafe internal OdDbGraph * GetImpObj()
    {
      return (OdDbGraph*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    protected internal Graph(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    : base(unmanagedPointer, autoDelete)
    {
    }
  }
  #endregion // class Graph

  #region class XrefGraph

  [Wrapper("OdDbXrefGraph")]
  public class XrefGraph
  : Graph
  {
    /// <summary>
    /// This hides Graph.GetImpObj rather than overriding it. A call made through a Graph-typed
    /// reference still returns the OdDbGraph pointer.
    /// </summary>
    unsafe internal OdDbXrefGraph * GetImpObj()
    {
      return (OdDbXrefGraph*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Internal, so XrefGraph instances are only created by this assembly around an existing
    /// unmanaged graph.
    /// </summary>
    internal XrefGraph(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }

  #endregion // class XrefGraph

  #region FileDependencyInfo struct

  /// <summary>
  /// Contains data for one file dependency entry.
  /// </summary>
  [Wrapper("OdFileDependencyInfo")]
  public struct FileDependencyInfo
  {
    /// <summary>
    /// Fields are internal and filled inside this assembly. In a default-constructed value all
    /// strings are null, numbers are zero and flags are false.
    /// </summary>
    internal bool mAffectsGraphics;
    internal string mpFeature;
    internal string mpFullFileName;
    internal string mpFileName;
    internal string mpFoundPath;
    internal int mFileSize;
    internal string mpFingerprintGuid;
    internal int mIndex;
    internal bool mIsModified;
    internal int mReferenceCount;
    internal int mTimeStamp;
    internal string mpVersionGuid;

    /// <summary>
    /// Output order differs from declaration order: paths and names come first, then the two GUIDs,
    /// feature, the two flags, and the four numbers. A null provider uses the current culture, and
    /// flags print as True or False.
    /// </summary>
    public string ToString(IFormatProvider provider)
    {
      return
        String.Format(
          provider,
          "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11})",
           mpFullFileName,
          mpFileName,
          mpFoundPath,
          mpFingerprintGuid,
          mpVersionGuid,
          mpFeature,
          mIsModified,
          mAffectsGraphics,
          mIndex,
          mTimeStamp,
          mFileSize,
          mReferenceCount);
    }

    public override string ToString()
    {
      return ToString(null);
    }


    #region Properties
    /// <summary>
    /// Returns the feature name of the file dependency.
    /// Returned string contains the empty string if the client application
    /// did not set the feature name.
    /// </summary>
    public string Feature { get { return mpFeature; } }

    /// <summary>
    /// Returns the name of the file.
    /// Returned string contains the empty string if FullFileName do not contain file name.
    /// </summary>
    public string FileName { get { return mpFileName; } }

    /// <summary>
    /// Returns the size of the file, in bytes.
    /// </summary>
    public int FileSize { get { return mFileSize; } }

    /// <summary>
    /// Returns the file fingerprint as returned by the associated FDL client application. 
    /// The fingerprint is assumed to be a GUID string in standard form, such as:<br />
    /// {1283565E-D994-483d-AEE5-91F15C9DE6D3}<br />
    /// Returned string contains the empty string if the client application
    /// did not set the file fingerprint.
    /// </summary>
    public string FingerprintGuid { get { return mpFingerprintGuid; } }

    /// <summary>
    /// Returns the full path to where the file was found, including file name.
    /// Returned string contains the empty string if the file FoundPath was not set.
    /// </summary>
    public string FoundPath { get { return mpFoundPath; } }

    /// <summary>
    /// Returns the full path to where the file should be found, including file name.
    /// </summary>
    public string FullFileName { get { return mpFullFileName; } }

    /// <summary>
    /// Returns the index of the file dependency from which this information was obtained.
    /// </summary>
    public int Index { get { return mIndex; } }

    /// <summary>
    /// Indicates whether the file affects drawing graphics in some way.
    /// </summary>
    public bool IsAffectsGraphics { [return: MarshalAs(UnmanagedType.U1)] get { return mAffectsGraphics; } }

    /// <summary>
    /// Indicates if the file has been reported as modified.
    /// </summary>
    public bool IsModified { [return: MarshalAs(UnmanagedType.U1)] get { return mIsModified; } }

    /// <summary>
    /// Returns the file dependency reference count returned by the associated FDL client application 
    /// and according to its implementation.
    /// </summary> 
    public int ReferenceCount { get { return mReferenceCount; } }

    /// <summary>
    /// Returns the date and time the file was last modified.
    /// </summary> 
    public int TimeStamp { get { return mTimeStamp; } }

    /// <summary>
    /// Returns the file version as returned by the associated FDL client application. 
    /// The Guid representing the file version is returned in a consistent form, such as:
    /// "{1283565E-D994-483d-AEE5-91F15C9DE6D3}"
    /// </summary>
    public string VersionGuid { get { return mpVersionGuid; } }

    #endregion
  }
  #endregion FileDependencyInfo struct class

  #region class FileDependencyManager

  [Wrapper("OdFileDependencyManager")]
  public sealed partial class FileDependencyManager : DisposableWrapper
  {
    internal unsafe OdFileDependencyManager * GetImpObj()
    {
      return (OdFileDependencyManager*)UnmanagedObject.ToPointer();
    }

    // Work with entry

    /// <summary>
    /// Returns the FileDependencyInfo structure with the file information
    /// pertaining to the specified file and feature.
    /// </summary>
    /// <param name="feature">Name of a feature.</param>
    /// <param name="fullFileName">Full file name of file dependency file for which information should be returned.</param>
    /// <returns>The FileDependencyInfo structure that contains the file information.</returns>
    public FileDependencyInfo GetEntry(string feature, string fullFileName)
    {
      // Both short overloads forward with false as the final argument, so callers that need the
      // other behavior must use the longer overloads.
      return GetEntry(feature, fullFileName, false);
    }

    /// <summary>
    /// Returns FileDependencyInfo with the file information
    /// pertaining to the specified file index from the file dependency manager.
    /// </summary>
    /// <param name="fdlIndex">FDL index as returned by AcDbFileDependencyManager.AddFileDependency() function.</param>
    /// <returns>The FileDependencyInfo structure that contains the file information.</returns>
    public FileDependencyInfo GetEntry(int fdlIndex)
    {
      return GetEntry(fdlIndex, false);
    }
  }
  #endregion // class FileDependencyManager
}
