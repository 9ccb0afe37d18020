using System;
using System.Security.Permissions;
using System.Reflection;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a dictionary object in a Teigha for .NET database that 
  /// near-transparently returns a default entry when accessed for an 
  /// non-existant entry.
  ///
  /// Unmanaged type - OdDbDictionaryWithDefault
  /// </summary>

  [Wrapper("AcDbDictionaryWithDefault")]
  [DefaultMemberAttribute("Item")]
  public class DictionaryWithDefaultDictionary : DBDictionary
  {
    #region Constructor
    /// <summary>
    /// The cast has no type check; it assumes the wrapped pointer refers to an
    /// OdDbDictionaryWithDefault, and any other object gives undefined behaviour.
    /// </summary>
    internal unsafe OdDbDictionaryWithDefault *GetImpObj()
    {
      return (OdDbDictionaryWithDefault *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
