// Stand-in for the host application: what a host program does to the native database and its objects
// that raises events (attaching an object reactor to an object, copying an object), and its calls of a layer state
// manager of a database through the manager's native entry points.
using System;
using Teigha.DatabaseServices;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>Attaches the extender's native object reactor to the object: the extender then raises the object's events.</summary>
    public static void AddObjectReactor(IntPtr id, DBObjectEventExtender extender)
    {
      Module1.AddObjectReactor((OdDbObject*)id, extender.GetImpObj());
    }

    /// <summary>Copies the object within its database (a deep clone of it); its reactors are told it was copied. Returns the copy's id.</summary>
    public static IntPtr CopyObject(IntPtr id)
    {
      return (IntPtr)Module1.ObjectCopy((OdDbObject*)id);
    }

    /// <summary>A new native layer state manager of the database.</summary>
    public static IntPtr NewLayerStateManager(IntPtr database)
    {
      return (IntPtr)Module1.NewLayerStateManager((OdDbDatabase*)database);
    }

    public static void SaveLayerState(IntPtr manager, string name, int mask, IntPtr viewportId)
    {
      OdString sName = Name(name);
      var idVp = new OdDbObjectId { m_id = viewportId };
      Module1.LayerStateManager_SaveLayerState((OdDbLayerStateManager*)manager, &sName, (OdDbLayerState.Mask)mask, &idVp);
      Module1.OdStringSet(&sName, null);
    }

    public static bool HasLayerState(IntPtr manager, string name)
    {
      OdString sName = Name(name);
      bool result = Module1.LayerStateManager_HasLayerState((OdDbLayerStateManager*)manager, &sName);
      Module1.OdStringSet(&sName, null);
      return result;
    }

    public static int GetLayerStateMask(IntPtr manager, string name)
    {
      OdString sName = Name(name);
      int result = (int)Module1.LayerStateManager_GetLayerStateMask((OdDbLayerStateManager*)manager, &sName);
      Module1.OdStringSet(&sName, null);
      return result;
    }

    public static void SetLayerStateMask(IntPtr manager, string name, int mask)
    {
      OdString sName = Name(name);
      Module1.LayerStateManager_SetLayerStateMask((OdDbLayerStateManager*)manager, &sName, (OdDbLayerState.Mask)mask);
      Module1.OdStringSet(&sName, null);
    }

    public static void SetLayerStateDescription(IntPtr manager, string name, string description)
    {
      OdString sName = Name(name), sDesc = Name(description);
      Module1.LayerStateManager_SetLayerStateDescription((OdDbLayerStateManager*)manager, &sName, &sDesc);
      Module1.OdStringSet(&sName, null);
      Module1.OdStringSet(&sDesc, null);
    }

    public static bool LayerStateHasViewportData(IntPtr manager, string name)
    {
      OdString sName = Name(name);
      bool result = Module1.LayerStateManager_LayerStateHasViewportData((OdDbLayerStateManager*)manager, &sName);
      Module1.OdStringSet(&sName, null);
      return result;
    }

    /// <summary>The id of the database's layer states dictionary (created when asked), or zero.</summary>
    public static IntPtr LayerStatesDictionaryId(IntPtr manager, bool createIfNotPresent)
    {
      OdDbObjectId id;
      return Module1.LayerStateManager_LayerStatesDictionaryId((OdDbLayerStateManager*)manager, &id, createIfNotPresent)->m_id;
    }

    private static OdString Name(string name)
    {
      OdString text = default(OdString);
      Module1.OdStringSet(&text, name);
      return text;
    }
  }
}
