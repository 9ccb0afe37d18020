/*
 * Wraps a native OdGiMaterialMap that this wrapper owns. Create and Clone allocate a fresh block,
 * copy the source struct into it bitwise, and hand it to a wrapper with auto-delete set;
 * DeleteUnmanagedObject later frees it. Equals and GetHashCode both work on the raw bytes of the
 * struct, so maps with identical bytes are equal and hash alike. The == operator adds null
 * handling on top of Equals.
 */
namespace Teigha.GraphicsInterface
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Security;

  using Teigha.Colors;
  using Teigha.Geometry;
  using Teigha.Runtime;

  [Wrapper("OdGiMaterialMap")]
  
  public sealed class MaterialMap : RXObject
  {
    internal unsafe OdGiMaterialMap* GetImpObj()
    {
      return (OdGiMaterialMap*)UnmanagedObject.ToPointer();
    }

    internal static unsafe MaterialMap Create(OdGiMaterialMap* map)
    {
      if (map == null)
        return null;

      // A non-null pointer is always deep-copied, so the result never aliases the caller's map.
      return Clone(map);
    }

    internal static unsafe MaterialMap Clone(OdGiMaterialMap* source)
    {
      OdGiMaterialMap* map = (OdGiMaterialMap*)Teigha.Core.Utility.Allocate(0x000000a8/4,4);
      try
      {
        // The copy helper assigns the whole struct, which is a bitwise copy of every field.
        map = (map != null) ? MaterialMap.OdGiMaterialMap_copy_ctor(map, source) : null;
      }
      catch
      {
        // Releases the allocation if copying throws, then rethrows.
        Teigha.Core.Utility.Free(map);
        throw;
      }

      return new MaterialMap(new IntPtr(map), true);
    }

    [SuppressUnmanagedCodeSecurity]
    private static unsafe OdGiMaterialMap* OdGiMaterialMap_copy_ctor(OdGiMaterialMap* result, OdGiMaterialMap* source) { *result = *source; return result; }

    [SuppressUnmanagedCodeSecurity]
    private static unsafe bool OdGiMaterialMap_operator_eqeq(OdGiMaterialMap* lhs, OdGiMaterialMap* rhs) { return new ReadOnlySpan<byte>(lhs, sizeof(OdGiMaterialMap)).SequenceEqual(new ReadOnlySpan<byte>(rhs, sizeof(OdGiMaterialMap))); }

    public unsafe Mapper Mapper
    {
      get
      {
        // Builds a Mapper from a pointer into this map's own block, at a fixed offset.
        return Teigha.GraphicsInterface.Mapper.Create((OdGiMapper*)((byte*)GetImpObj() + 0x10));
      }
    }

    public MapFilter Filter
    {
      // Always throws NotImplementedYet.
      get { throw new Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!"); }
    }

    internal MaterialMap(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Teigha.Core.Utility.Free(GetImpObj());
    }

    public sealed override unsafe bool Equals(object other)
    {
      MaterialMap map = other as MaterialMap;
      if (other == null || (object)map == null)
        return false;
      return OdGiMaterialMap_operator_eqeq(GetImpObj(), map.GetImpObj());
    }
    public sealed override unsafe int GetHashCode()
    {
      HashCode hash = new HashCode();
      // Hashes the same bytes that Equals compares, keeping hashing consistent with equality.
      hash.AddBytes(new ReadOnlySpan<byte>(GetImpObj(), sizeof(OdGiMaterialMap)));
      return hash.ToHashCode();
    }

    public static bool operator ==(MaterialMap lhs, MaterialMap rhs)
    {
      // Two nulls are equal; a null and a non-null map are not.
      if ((object)lhs == null)
        return (object)rhs == null;
      return lhs.Equals(rhs);
    }

    public static bool operator !=(MaterialMap lhs, MaterialMap rhs)
    {
      return !(lhs == rhs);
    }
  }
}
