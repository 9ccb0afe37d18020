/*
 * Exposes three int fields of a native DWF font resource as enum properties by reading and writing
 * raw memory: Request at byte offset 4, Privilege at 8 and CharacterCode at 12. Values are cast to
 * and from int without range checks, so any int, whether named in the enum or not, round-trips
 * unchanged.
 */
using Teigha.Runtime;
using Teigha.Export_Import;

namespace Teigha.Export_Import
{
  public sealed class DWFFontResource :
    Teigha.Runtime.DisposableWrapper
  {
    internal DWFFontResource(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe DwfPageData.FontResource* GetImpObj()
    {
      return (DwfPageData.FontResource*)UnmanagedObject.ToPointer();
    }

    public unsafe Teigha.Export_Import.DwfFtRequest Request
    {
      get
      {
        // The offsets must match the native record's layout; GetImpObj supplies the base address.
        return ((Teigha.Export_Import.DwfFtRequest)(*(int*)((byte*)GetImpObj() + 4)));
      }
      set
      {
        *(int*)((byte*)GetImpObj() + 4) = (int)value;
      }
    }

    public unsafe Teigha.Export_Import.DwfFtCharacterCode CharacterCode
    {
      get
      {
        return ((Teigha.Export_Import.DwfFtCharacterCode)(*(int*)((byte*)GetImpObj() + 12)));
      }
      set
      {
        *(int*)((byte*)GetImpObj() + 12) = (int)value;
      }
    }

    public unsafe Teigha.Export_Import.DwfFtPrivilege Privilege
    {
      get
      {
        return ((Teigha.Export_Import.DwfFtPrivilege)(*(int*)((byte*)GetImpObj() + 8)));
      }
      set
      {
        *(int*)((byte*)GetImpObj() + 8) = (int)value;
      }
    }
  }
}
