/*
 * Declares the handler signatures and event-argument types for external-reference operations,
 * block-write notices, proxy resurrection and system-variable changes, along with enumerations for
 * xref operations, lock-file notification outcomes and xref states. Each delegate pairs a sender
 * with its matching EventArgs type.
 */
using System;
using Teigha.Core;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.TD;

namespace Teigha.DatabaseServices
{
  public delegate void XrefBeginOperationEventHandler(object sender, XrefBeginOperationEventArgs e);

  /// <summary>
  /// The values are explicit and run 0 through 8, so a stored number always maps back to the same
  /// operation.
  /// </summary>
  public enum XrefOperation
  {
    XrefAttachOperation = 0,
    XrefBindOperation = 1,
    XrefDetachOperation = 2,
    XrefOverlayOperation = 3,
    XrefPathOperation = 4,
    XrefReloadOperation = 5,
    XrefResolveOperation = 6,
    XrefUnloadOperation = 7,
    XrefXBindOperation = 8
  }

  public class XrefNotifyEventArgs : EventArgs
  {
  }

  /// <summary>
  /// Paired with XrefSubCommandAbortedEventHandler, while the vetoable variant below is paired with
  /// XrefSubCommandStartEventHandler.
  /// </summary>
  public class XrefSubCommandEventArgs : EventArgs
  {
    /// <summary>
    /// Starts as an empty string rather than null, and the operation block starts as ObjectId.Null,
    /// until a value is assigned.
    /// </summary>
    private String m_xrefFileName = "";
    private ObjectId m_xrefOperationBlock = ObjectId.Null;
  }

  public delegate void XrefSubCommandAbortedEventHandler(object sender, XrefSubCommandEventArgs e);

  public class XrefVetoableSubCommandEventArgs : EventArgs
  {
    private String m_xrefFileName = "";
    private ObjectId m_xrefOperationBlock = ObjectId.Null;
  }

  public delegate void XrefSubCommandStartEventHandler(object sender, XrefVetoableSubCommandEventArgs e);

  public delegate void XrefRedirectedEventHandler(object sender, XrefRedirectedEventArgs e);

  public delegate void XrefComandeeredEventHandler(object sender, XrefComandeeredEventArgs e);

  public delegate void WblockNoticeEventHandler(object sender, WblockNoticeEventArgs e);

  /// <summary>
  /// The values are implicit, 0 through 4 in declaration order, so the default value of the type is
  /// None.
  /// </summary>
  public enum XrefNotificationStatus
  {
    None,
    ResolvedMatch,
    ResolvedElsewhere,
    ResolvedWithUpdate,
    ResolvedUpdateAvailable
  }

  public class XrefPreXrefLockFileEventArgs : EventArgs
  {
    /// <summary>
    /// By C# default this starts false, and the status starts as None.
    /// </summary>
    private bool m_continue;
    private XrefNotificationStatus m_xrefContinueStatus = XrefNotificationStatus.None;
  }

  public delegate void XrefPreXrefLockFileEventHandler(object sender, XrefPreXrefLockFileEventArgs e);

  public delegate void ProxyResurrectionCompletedEventHandler(object sender, ProxyResurrectionCompletedEventArgs e);

  public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);

  public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

  /// <summary>
  /// The values are implicit in declaration order, so the default value of the type is NotAnXref.
  /// </summary>
  public enum XrefStatus
  {
    NotAnXref,
    Resolved,
    Unloaded,
    Unreferenced,
    FileNotFound,
    Unresolved
  }
 
}
