using System;
using System.Collections;
using System.Drawing;
using StandIn;
using Teigha.GraphicsInterface;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  [Collection("runtime")]
  public unsafe class GraphicsTests
  {
    static MaterialColor Color(double factor) => new MaterialColor(NativeHost.NewMaterialColor(1, factor, 0xFF0000), false);
    static MaterialMap Map(int source, double blend) => new MaterialMap(NativeHost.NewMaterialMap(source, blend), false);

    [Fact]
    public void MaterialComponentsCompareTheColourTheMapContentsAndTheirValues()
    {
      using (new Services())
      {
        MaterialColor color = Color(0.5);
        MaterialMap map = Map(1, 0.5), same = Map(1, 0.5), other = Map(1, 0.75);
        Assert.True(map == same);
        Assert.True(map != other);
        Assert.True(map != Map(2, 0.5));
        Assert.False(map.Equals(null));
        Assert.True(new MaterialDiffuseComponent(color, map) == new MaterialDiffuseComponent(color, same));
        Assert.True(new MaterialDiffuseComponent(color, map) != new MaterialDiffuseComponent(color, other));
        Assert.True(new MaterialDiffuseComponent(color, map) != new MaterialDiffuseComponent(Color(0.5), map));
        Assert.True(new MaterialSpecularComponent(color, map, 0.3) == new MaterialSpecularComponent(color, same, 0.3));
        Assert.True(new MaterialSpecularComponent(color, map, 0.3) != new MaterialSpecularComponent(color, map, 0.4));
        Assert.True(new MaterialOpacityComponent(40, map) == new MaterialOpacityComponent(40, same));
        Assert.True(new MaterialOpacityComponent(40, map) != new MaterialOpacityComponent(41, map));
        Assert.True(new MaterialRefractionComponent(1.5, map) == new MaterialRefractionComponent(1.5, same));
        Assert.True(new MaterialRefractionComponent(1.5, map) != new MaterialRefractionComponent(1.4, map));
        Assert.True(new MaterialNormalMapComponent(map, (NormalMapMethod)1, 2) == new MaterialNormalMapComponent(same, (NormalMapMethod)1, 2));
        Assert.True(new MaterialNormalMapComponent(map, (NormalMapMethod)1, 2) != new MaterialNormalMapComponent(map, (NormalMapMethod)0, 2));
        Assert.True(new MaterialNormalMapComponent(map, (NormalMapMethod)1, 2) != new MaterialNormalMapComponent(map, (NormalMapMethod)1, 3));
        Assert.Equal(map.UnmanagedObject + 0x10, map.Mapper.UnmanagedObject);
      }
    }

    [Fact]
    public void NativeComponentsKeepCopiesOfTheMapAndColourAndANullMapStaysNull()
    {
      using (new Services())
      {
        var map = (OdGiMaterialMap*)NativeHost.NewMaterialMap(2, 0.25);
        var color = (OdGiMaterialColor*)NativeHost.NewMaterialColor(3, 0.75, 0x00FF00);
        var specular = new MaterialSpecularComponent(color, map, 0.4);
        Assert.NotEqual((IntPtr)map, specular.Map.UnmanagedObject);
        Assert.True(specular.Map == new MaterialMap((IntPtr)map, false));
        map->blendFactor = 0.9;
        Assert.True(specular.Map != new MaterialMap((IntPtr)map, false));
        var copy = (OdGiMaterialColor*)specular.Color.UnmanagedObject;
        Assert.True(copy != color);
        Assert.Equal((3u, 0.75, 0x00FF00u), (copy->method, copy->factor, copy->color.m_RGBM));
        Assert.Null(new MaterialOpacityComponent(30, (OdGiMaterialMap*)null).Map);
        Assert.Null(new MaterialDiffuseComponent(color, null).Map);
      }
    }

    [Fact]
    public void LightAttenuationWritesTypeAndLimitsIntoTheNativeObject()
    {
      using (new Services())
      {
        IntPtr native = NativeHost.NewLightAttenuation();
        LightAttenuation attenuation = LightAttenuation.Create(native, false);
        attenuation.SetLimits(2.5, 8);
        attenuation.AttenuationType = AttenuationType.InverseSquare;
        Assert.Equal(new[] { 2.5, 8.0 }, NativeHost.LightAttenuationLimits(native));
        Assert.Equal(AttenuationType.InverseSquare, attenuation.AttenuationType);
        Assert.Equal(AttenuationType.InverseSquare, LightAttenuation.Create(native, false).AttenuationType);
        Assert.Equal(attenuation, LightAttenuation.Create(native, false));
        Assert.Equal(attenuation.GetHashCode(), LightAttenuation.Create(native, false).GetHashCode());
      }
    }

    [Fact]
    public void RasterImageConvertsThroughEveryOverload()
    {
      using (new Services())
      {
        var image = (GIRasterImage)RXObject.Create(NativeHost.NewRasterImage(2, 1, new uint[] { 0xFF102030, 0x80FFFFFF }), true);
        GIRasterImage same = image.Convert(false);
        Assert.NotEqual(image.UnmanagedObject, same.UnmanagedObject);
        Assert.Equal(new uint[] { 0xFF102030, 0x80FFFFFF }, NativeHost.RasterImagePixels(same.UnmanagedObject));
        Assert.Equal(new uint[] { 0xFFFFFFFF, 0x80FFFFFF }, NativeHost.RasterImagePixels(image.Convert(false, 100).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFF808080, 0x80808080 }, NativeHost.RasterImagePixels(image.Convert(false, 50, 0).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFF000000, 0x80000000 }, NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 100).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFF0000FF, 0x800000FF },
          NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 100, System.Drawing.Color.Blue).UnmanagedObject));
        Assert.Equal(new uint[] { 0x80FFFFFF, 0xFF102030 },
          NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 0, System.Drawing.Color.Black, true, false).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFFEFDFCF, 0x80000000 },
          NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 0, System.Drawing.Color.Black, false, true, true).UnmanagedObject));
      }
    }

    [Fact]
    public void LinetypeCollectionEditsTheNativeArray()
    {
      using (new Services())
      {
        var types = new LinetypeCollection(NativeHost.NewLinetypeArray(), false);
        Assert.Equal(0, types.Add((Linetype)1));
        types.Add((Linetype)3);
        types.Insert(1, (Linetype)2);
        Assert.Equal(new[] { (Linetype)1, (Linetype)2, (Linetype)3 }, ToArray(types));
        Assert.Equal(2, types.IndexOf((Linetype)3));
        Assert.Equal(-1, types.IndexOf((Linetype)7));
        Assert.True(types.Contains((Linetype)2));
        types.Remove((Linetype)2);
        types.Remove((Linetype)7);
        types[0] = (Linetype)5;
        Assert.Equal(new[] { (Linetype)5, (Linetype)3 }, ToArray(types));
        types.RemoveAt(1);
        Assert.Equal(new[] { (Linetype)5 }, ToArray(types));
        Assert.Throws<ArgumentOutOfRangeException>(() => types[1]);
        types.Clear();
        Assert.Empty(types);
      }
    }

    static Linetype[] ToArray(IEnumerable items)
    {
      var list = new System.Collections.Generic.List<Linetype>();
      foreach (Linetype item in items)
        list.Add(item);
      return list.ToArray();
    }
  }
}
