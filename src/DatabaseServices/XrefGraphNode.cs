using System;
using System.Security.Permissions;

using Teigha.Runtime;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// External reference graph node.
  /// Unmanaged type - OdDbXrefGraphNode
  /// </summary>

  [Wrapper("OdDbXrefGraphNode")]
  public class XrefGraphNode : GraphNode
  {
    #region Constructor
    /// <summary>
    /// The pointer is reinterpreted without a check and must refer to an OdDbXrefGraphNode.
    /// </summary>
    internal unsafe OdDbXrefGraphNode *GetImpObj()
    {
      return (OdDbXrefGraphNode *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Construct of external reference graph node, class XrefGraphNode
    /// </summary>
    internal XrefGraphNode( IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
