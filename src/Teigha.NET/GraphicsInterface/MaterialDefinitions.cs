/*
 * Value structs that each pair a MaterialMap with the color or scalar settings of one material
 * channel: diffuse, normal map, opacity, refraction and specular. The public constructors store
 * whatever wrappers they are given. The internal constructors start from native pointers: each map
 * is deep-copied through MaterialMap.Create, the diffuse color wraps the native pointer without
 * taking ownership, and the specular color is copied into a new block that its wrapper owns. The
 * == and != operators compare the stored members one by one, while GetHashCode keeps the default
 * value-type hash.
 */
using System;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Teigha.Colors;

using Teigha.GraphicsSystem;

namespace Teigha.GraphicsInterface
{
  public struct MaterialDiffuseComponent
  {
    public MaterialDiffuseComponent(MaterialColor color, MaterialMap map)
    {
      m_color = color;
      m_map = map;
    }

    internal unsafe MaterialDiffuseComponent(OdGiMaterialColor* color,
      OdGiMaterialMap* map)
    {
      // autoDelete is false, so this wrapper never frees the native color. The memory stays owned
      // by whoever supplied the pointer.
      m_color = new MaterialColor(new IntPtr(color), false);
      // Create returns null for a null pointer. Otherwise it returns a byte copy owned by the new
      // wrapper, so the struct does not depend on the source map staying alive.
      m_map = MaterialMap.Create(map);
    }

    internal MaterialColor m_color;
    internal MaterialMap m_map;

    public MaterialColor Color
    {
      get { return m_color; }
    }

    public MaterialMap Map
    {
      get { return m_map; }
    }

    /// <summary>
    /// Falls back to the runtime's default value-type hash rather than combining the members that
    /// == compares.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(MaterialDiffuseComponent a, MaterialDiffuseComponent b)
    {
      // The color is compared with MaterialColor.Equals, which is pointer identity. The map is
      // compared with MaterialMap.Equals, which compares native bytes.
      return a.m_color.Equals(b.m_color) && a.m_map.Equals(b.m_map);
    }

    public static bool operator !=(MaterialDiffuseComponent a, MaterialDiffuseComponent b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      // Color and map are turned into strings before formatting, so the provider cannot change how
      // they look.
      return string.Format(provider, "({0},{1})", new Object[] { m_color.ToString(), m_map.ToString() });
    }
    public override string ToString()
    {
      // A null provider makes string.Format use the current culture.
      return ToString(null);
    }
  }

  public struct MaterialNormalMapComponent
  {
    public MaterialNormalMapComponent(MaterialMap map, NormalMapMethod method,
      double strength)
    {
      m_method = method;
      m_map = map;
      m_strength = strength;
    }
    /// <summary>
    /// Only the map is copied; method and strength are stored as passed.
    /// </summary>
    internal unsafe MaterialNormalMapComponent(OdGiMaterialMap* map,
      NormalMapMethod method, double strength)
    {
      m_map = MaterialMap.Create(map);
      m_method = method;
      m_strength = strength;
    }

    internal MaterialMap m_map;
    internal NormalMapMethod m_method;
    internal double m_strength;

    public NormalMapMethod Method
    {
      get { return m_method; }
    }
    public MaterialMap Map
    {
      get { return m_map; }
    }
    public double Strength
    {
      get { return m_strength; }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(MaterialNormalMapComponent a, MaterialNormalMapComponent b)
    {
      // Strength uses exact floating-point equality, so values that differ only by rounding make
      // the components unequal.
      return a.m_map.Equals(b.m_map) && a.m_method == b.m_method && a.m_strength == b.m_strength;
    }

    public static bool operator !=(MaterialNormalMapComponent a, MaterialNormalMapComponent b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      // Here the provider does matter: it formats the strength, for example its decimal separator.
      return string.Format(provider, "({0},{1},{2})",
        new Object[] { m_map.ToString(), m_method, m_strength });
    }
    public override string ToString()
    {
      return ToString(null);
    }
  }

  public struct MaterialOpacityComponent
  {
    /// <summary>
    /// The percentage is stored as given, with no range check.
    /// </summary>
    public MaterialOpacityComponent(double percentage, MaterialMap map)
    {
      m_map = map;
      m_percentage = percentage;
    }
    internal unsafe MaterialOpacityComponent(double percentage,
      OdGiMaterialMap* map)
    {
      m_map = MaterialMap.Create(map);
      m_percentage = percentage;
    }

    internal MaterialMap m_map;
    internal double m_percentage;

    public MaterialMap Map
    {
      get { return m_map; }
    }
    public double Percentage
    {
      get { return m_percentage; }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(MaterialOpacityComponent a, MaterialOpacityComponent b)
    {
      // Percentage uses exact floating-point equality.
      return a.m_map.Equals(b.m_map) && a.m_percentage == b.m_percentage;
    }

    public static bool operator !=(MaterialOpacityComponent a, MaterialOpacityComponent b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      return string.Format(provider, "({0},{1})", new Object[] { m_map.ToString(), m_percentage });
    }
    public override string ToString()
    {
      return ToString(null);
    }
  }

  public struct MaterialRefractionComponent
  {
    /// <summary>
    /// The index is stored as given, with no range check.
    /// </summary>
    public MaterialRefractionComponent(double index, MaterialMap map)
    {
      m_map = map;
      m_index = index;
    }
    internal unsafe MaterialRefractionComponent(double index,
      OdGiMaterialMap* map)
    {
      m_map = MaterialMap.Create(map);
      m_index = index;
    }

    internal double m_index;
    internal MaterialMap m_map;

    public MaterialMap Map
    {
      get { return m_map; }
    }
    public double Index
    {
      get { return m_index; }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(MaterialRefractionComponent a, MaterialRefractionComponent b)
    {
      // The index uses exact floating-point equality.
      return a.m_map.Equals(b.m_map) && a.m_index == b.m_index;
    }

    public static bool operator !=(MaterialRefractionComponent a, MaterialRefractionComponent b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      return string.Format(provider, "({0},{1})", new Object[] { m_map.ToString(), m_index });
    }
    public override string ToString()
    {
      return ToString(null);
    }
  }

  public struct MaterialSpecularComponent
  {
    public MaterialSpecularComponent(MaterialColor color, MaterialMap map,
      double gloss)
    {
      m_color = color;
      m_gloss = gloss;
      m_map = map;
    }
    internal unsafe MaterialSpecularComponent(OdGiMaterialColor* color,
      OdGiMaterialMap* map, double gloss)
    {
      m_map = MaterialMap.Create(map);
      m_gloss = gloss;
      // Allocates 24 bytes, which covers the three fields copied below at byte offsets 0, 8 and
      // 16.
      OdGiMaterialColor* clrCloned = (OdGiMaterialColor*)Core.Utility.Allocate(0x00000018,0);
      try
      {
        if (clrCloned != null)
        {
          // The color is copied rather than wrapped in place, unlike the diffuse component. This
          // lets the new wrapper own its memory independently of the native source.
          byte* source = (byte*)color;
          byte* target = (byte*)clrCloned;
          *((System.UInt32*)(target + 0x0)) = *((System.UInt32*)(source + 0x0));
          *((double*)(target + 0x8)) = *((double*)(source + 0x8));
          *((System.UInt32*)(target + 0x10)) = *((System.UInt32*)(source + 0x10));
        }
      }
      catch
      {
        // Frees the new block if the copy throws, so it does not leak, then rethrows.
        Core.Utility.Free(clrCloned);
        throw;
      }

      // autoDelete is true, so the copied color is freed when this wrapper deletes its unmanaged
      // object.
      m_color = new MaterialColor(new IntPtr(clrCloned), true);
    }

    internal MaterialColor m_color;
    internal double m_gloss;
    internal MaterialMap m_map;

    public MaterialMap Map
    {
      get { return m_map; }
    }
    public double Gloss
    {
      get { return m_gloss; }
    }
    public MaterialColor Color
    {
      get { return m_color; }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(MaterialSpecularComponent a, MaterialSpecularComponent b)
    {
      // Unlike the diffuse component, the color here is compared with == instead of Equals.
      return a.m_map.Equals(b.m_map) && a.m_gloss == b.m_gloss && a.m_color == b.m_color;
    }

    public static bool operator !=(MaterialSpecularComponent a, MaterialSpecularComponent b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      // The output order is map, gloss, color, which differs from the constructor's argument
      // order.
      return string.Format(provider, "({0},{1},{2})", new Object[] { m_map.ToString(), m_gloss, m_color.ToString() });
    }
    public override string ToString()
    {
      return ToString(null);
    }
  }

}
