/*
 * Wraps a native grip record and supplies default behavior for the grip callbacks. Each virtual
 * handler returns Failure, the dimension-data queries return null and the tooltip is empty, so a
 * subclass overrides only the events it handles. When the wrapper deletes its unmanaged object, it
 * releases the native memory through odrxFree. The nested enums hold the context flags, draw
 * modes, handler results and grip statuses that these callbacks exchange.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbGripData")]
  public partial class GripData : DisposableWrapper
  {
    internal unsafe OdDbGripData* GetImpObj()
    {
      return (OdDbGripData*)UnmanagedObject.ToPointer();
    }

    internal bool IsOverridden(string name)
    {
      return true;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.odrxFree((void*)GetImpObj());
    }

    /// <summary>
    /// The values are distinct bits, so both flags can travel in one Context argument; for example,
    /// SharedGrip | MultiHotGrip gives 3.
    /// </summary>
    public enum Context
    {
      SharedGrip = 0x0001,
      MultiHotGrip = 0x0002
    }

    public enum DrawType
    {
      WarmGrip = 0,
      HoverGrip = 1,
      HotGrip,
      DragImageGrip
    }

    public enum ReturnValue
    {
      Ok = 0,
      Failure = 1,
      NoRedrawGrip = 2,
      GripHotToWarm = 3,
      GetNewGripPoints = 4
    }

    public enum Status
    {
      GripStart = 0,
      GripEnd,
      GripAbort,
      Stretch,
      Move,
      Rotate,
      Scale,
      Mirror,
      DimFocusChanged,
      PopUpMenu
    }

    public virtual DynamicDimensionDataCollection GetHotGripDimensionData(double dimScale)
    {
      return null;
    }

    public virtual DynamicDimensionDataCollection GetHoverDimensionData(double dimScale)
    {
      return null;
    }

    public virtual string GetTooltip()
    {
      return "";
    }

    /// <summary>
    /// Failure is the default result here and in OnHover and OnRightClick until a subclass
    /// overrides them.
    /// </summary>
    public virtual GripData.ReturnValue OnHotGrip(ObjectId entityId, GripData.Context contextFlags)
    {
      return GripData.ReturnValue.Failure;
    }

    public virtual GripData.ReturnValue OnHover(ObjectId entityId, GripData.Context contextFlags)
    {
      return GripData.ReturnValue.Failure;
    }

    public virtual GripData.ReturnValue OnRightClick(GripDataCollection hotGrips, ObjectIdCollection entities, object menu)
    {
      return GripData.ReturnValue.Failure;
    }
  }
}
