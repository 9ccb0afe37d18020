using System;
using System.Collections.Generic;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbIdMappingIter")]
  sealed partial class IdMappingEnumerator : RXObject, IEnumerator
  {
    /// <summary>
    /// Starts true so the first MoveNext is treated as the start of the walk.
    /// </summary>
    bool m_bBeforeFirst = true;
    /// <summary>
    /// Used internally by the wrapper code, should not be called directly.
    /// </summary>
    internal IdMappingEnumerator(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// The pointer is valid only while this wrapper still holds the native iterator.
    /// </summary>
    internal unsafe OdDbIdMappingIter* GetImpObj()
    {
      return (OdDbIdMappingIter*)UnmanagedObject.ToPointer();
    }
  }
}
