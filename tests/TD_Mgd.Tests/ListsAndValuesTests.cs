/*
 * Tests the managed value lists and small value types without any native scope. The double,
 * integer, Int32, UInt32, IntPtr, Transparency and EntityColor collections are grown, edited and
 * enumerated, both directly and through IList and ICollection. Extents2d, Extents3d, Scale2d and
 * CustomScale are compared, multiplied and printed. Several tests loop over an array of lists with
 * a parallel array of items or element types, so each list kind is held to the same rule.
 * ColorListTests builds Transparency and EntityColor values by reinterpreting raw integer bits.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

namespace TD_Mgd.Tests
{
  public class NumberListTests
  {
    [Fact]
    public void DoubleCollectionGrowsInsertsRemovesAndEnumerates()
    {
      // The initial capacity is 1, yet adding more items grows the list.
      var c = new DoubleCollection(1);
      Assert.Equal(0, c.Add(1.5));
      c.AddRange(new[] { 2.5, 3.5 });
      c.Insert(0, 0.5);
      // Remove deletes by value; after the insert, 2.5 sits at index 2.
      c.Remove(2.5);
      Assert.Equal(new[] { 0.5, 1.5, 3.5 }, c.ToArray());
      // Capacity is only required to be at least the count, not an exact size.
      Assert.True(c.Capacity >= 3);
      double sum = 0;
      foreach (double d in c) sum += d;
      Assert.Equal(5.5, sum);
    }

    [Fact]
    public void IntegerCollectionEnumeratesAndResets()
    {
      var c = new IntegerCollection(new[] { 4, 5 });
      var e = c.GetEnumerator();
      Assert.True(e.MoveNext());
      Assert.True(e.MoveNext());
      Assert.False(e.MoveNext());
      // Reset moves back before the first item, so the next MoveNext lands on 4 again.
      e.Reset();
      Assert.True(e.MoveNext());
      Assert.Equal(4, e.Current);
    }

    [Fact]
    public void Int32AndUInt32CollectionsEnumerateTheirValues()
    {
      var i = new Int32Collection(new[] { -1, 2 });
      var u = new UInt32Collection(new uint[] { 7, 8 });
      int si = 0; foreach (int v in i) si += v;
      uint su = 0; foreach (uint v in u) su += v;
      Assert.Equal(1, si);
      Assert.Equal(15u, su);
    }

    [Fact]
    public void IntPtrCollectionWorksThroughIList()
    {
      IList c = new IntPtrCollection();
      c.Add(new IntPtr(3));
      c.Add(new IntPtr(9));
      c.Insert(0, new IntPtr(1));
      c[1] = new IntPtr(4);
      c.Remove(new IntPtr(9));
      Assert.True(c.Contains(new IntPtr(4)));
      Assert.Equal(1, c.IndexOf(new IntPtr(4)));
      Assert.Equal(2, c.Count);
      // After 9 is removed the list holds 1 and 4, so the sum is 5.
      var n = 0; foreach (IntPtr p in c) n += p.ToInt32();
      Assert.Equal(5, n);
    }

    [Fact]
    public void ListsCopyOnlyTheirCountThroughICollection()
    {
      IList[] lists =
      {
        new DoubleCollection(), new IntegerCollection(), new Int32Collection(), new UInt32Collection(),
        new IntPtrCollection(), new TransparencyCollection(), new EntityColorCollection(),
      };
      Type[] items = { typeof(double), typeof(int), typeof(int), typeof(uint), typeof(IntPtr), typeof(Transparency), typeof(EntityColor) };
      for (int i = 0; i < lists.Length; i++)
      {
        lists[i].Add(Activator.CreateInstance(items[i]));
        // The target array is sized to Count, so copying any more than the count would not fit.
        var target = Array.CreateInstance(items[i], lists[i].Count);
        lists[i].CopyTo(target, 0);
        Assert.Single(target);
      }
    }

    [Fact]
    public void ListsInsertAtTheirCount()
    {
      IList[] lists =
      {
        new DoubleCollection(), new IntegerCollection(), new Int32Collection(), new UInt32Collection(),
        new IntPtrCollection(), new TransparencyCollection(), new EntityColorCollection(),
      };
      // Each boxed item must match its list's element type, as with 4u for the UInt32 list.
      object[] items = { 1.5, 2, 3, 4u, new IntPtr(5), default(Transparency), default(EntityColor) };
      for (int i = 0; i < lists.Length; i++)
      {
        // Inserting at an index equal to Count acts as an append, here at 0 on an empty list and
        // then at 1.
        lists[i].Insert(0, items[i]);
        lists[i].Insert(1, items[i]);
        Assert.Equal(2, lists[i].Count);
      }
    }

    [Fact]
    public void ListsRemoveAnAbsentValueQuietly()
    {
      IList[] lists =
      {
        new DoubleCollection(), new Int32Collection(), new UInt32Collection(), new IntPtrCollection(),
        new TransparencyCollection(), new EntityColorCollection(),
      };
      object[] absent = { 1.5, 3, 4u, new IntPtr(5), default(Transparency), default(EntityColor) };
      for (int i = 0; i < lists.Length; i++)
      {
        // Removing a value that is not present neither throws nor changes the list.
        lists[i].Remove(absent[i]);
        Assert.Empty(lists[i]);
      }
    }

    [Fact]
    public void InsertAndRemoveOutsideTheListThrow()
    {
      var c = new Int32Collection(new[] { 1, 2 });
      // With a count of 2, index 3 is beyond the count, while 2 would be allowed.
      Assert.Throws<ArgumentOutOfRangeException>(() => c.Insert(3, 3));
      Assert.Throws<ArgumentOutOfRangeException>(() => c.Insert(-1, 3));
      Assert.Throws<ArgumentOutOfRangeException>(() => c.RemoveAt(2));
      Assert.Throws<ArgumentOutOfRangeException>(() => c[2]);
      // A capacity below the current count of 2 is refused.
      Assert.Throws<ArgumentOutOfRangeException>(() => c.Capacity = 1);
      Assert.Throws<ArgumentNullException>(() => c.AddRange(null));
    }
  }

  public class ColorListTests
  {
    /// <summary>
    /// Unsafe.As reinterprets the integer's bits as the struct without running any constructor; the
    /// second helper does the same for EntityColor.
    /// </summary>
    static Transparency Alpha(int whole) => Unsafe.As<int, Transparency>(ref whole);
    static EntityColor Rgbm(uint rgbm) => Unsafe.As<uint, EntityColor>(ref rgbm);

    [Fact]
    public void TransparencyCollectionFindsByValue()
    {
      var c = new TransparencyCollection(0);
      c.Add(Alpha(10));
      c.Add(Alpha(20));
      c.Insert(0, Alpha(5));
      // Inserting 5 at the front moves 20 to index 2.
      Assert.Equal(2, c.IndexOf(Alpha(20)));
      Assert.True(c.Contains(Alpha(5)));
      c.Remove(Alpha(10));
      Assert.Equal(new[] { Alpha(5), Alpha(20) }, c.ToArray());
    }

    [Fact]
    public void TransparencyEnumeratorThrowsPastTheEnd()
    {
      var e = new TransparencyCollection(new[] { Alpha(1) }).GetEnumerator();
      Assert.True(e.MoveNext());
      Assert.Equal(Alpha(1), e.Current);
      Assert.False(e.MoveNext());
      // Reading Current after MoveNext has returned false throws.
      Assert.Throws<InvalidOperationException>(() => e.Current);
    }

    [Fact]
    public void EntityColorCollectionEnumeratesWithTheSharedEnumerator()
    {
      var c = new EntityColorCollection();
      c.AddRange(new[] { Rgbm(0xC3000001), Rgbm(0xC2FF0000) });
      EntityColorCollectionEnumerator e = c.GetEnumerator();
      Assert.True(e.MoveNext());
      // unchecked is needed because 0xC3000001 exceeds int.MaxValue, so TrueColor gives the same
      // bits as a negative int.
      Assert.Equal(unchecked((int)0xC3000001), ((EntityColor)e.Current).TrueColor);
      Assert.True(e.MoveNext());
      Assert.False(e.MoveNext());
      Assert.Throws<InvalidOperationException>(() => e.Current);
      c.RemoveAt(0);
      // RemoveAt(0) shifts the second colour to index 0.
      Assert.Equal(unchecked((int)0xC2FF0000), c[0].TrueColor);
    }

    [Fact]
    public void TransparencyComparesAndPrintsItsWholeValue()
    {
      Assert.True(Alpha(33554687) == Alpha(33554687));
      Assert.True(Alpha(1) != Alpha(2));
      // ToString prints the whole value in parentheses, and the hash is that same value.
      Assert.Equal("(33554687)", Alpha(33554687).ToString());
      Assert.Equal(33554687, Alpha(33554687).GetHashCode());
    }
  }

  public class ExtentsAndScaleTests
  {
    [Fact]
    public void Extents2dComparesWithinToleranceAndPrints()
    {
      var a = new Extents2d(0, 0, 2, 3);
      var b = new Extents2d(new Point2d(0, 1e-12), new Point2d(2, 3));
      // A difference of 1e-12 falls within the comparison tolerance, while 0.1 does not.
      Assert.True(a == b);
      Assert.True(a != new Extents2d(0, 0, 2, 3.1));
      Assert.Equal("((0,0),(2,3))", a.ToString(null, System.Globalization.CultureInfo.InvariantCulture));
    }

    [Fact]
    public void Extents3dSetsComparesAndPrints()
    {
      var e = new Extents3d();
      e.Set(new Point3d(1, 2, 3), new Point3d(4, 5, 6));
      // The inequality below can only hold if this assignment copies the value, so f is changed
      // apart from e.
      var f = e;
      f.p6 += 1e-12;
      Assert.True(e == f);
      f.p1 = 0;
      // Setting p1 to 0 moves f well outside the tolerance.
      Assert.True(e != f);
      Assert.Equal("((1,2,3),(4,5,6))", e.ToString("G", System.Globalization.CultureInfo.InvariantCulture));
      Assert.Equal(new Point3d(4, 5, 6), e.MaxPoint);
    }

    [Fact]
    public void Scale2dMultipliesAndChecksProportion()
    {
      var s = new Scale2d(2, 3);
      // A scalar multiplies both components, from either side.
      Assert.True(s * 2 == new Scale2d(4, 6));
      Assert.True(2 * s == new Scale2d(4, 6));
      // Scales multiply component by component: (2*3, 3*2) = (6,6), which is proportional.
      Assert.True(s * new Scale2d(3, 2) == new Scale2d(6, 6));
      Assert.True((s * new Scale2d(3, 2)).IsProportional());
      Assert.False(s.IsProportional());
      // The tolerance is finer than 0.001.
      Assert.True(s != new Scale2d(2, 3.001));
    }

    [Fact]
    public void CustomScaleComparesNumeratorAndDenominator()
    {
      var c = new CustomScale(1, 48);
      // Denominators 1e-12 apart still count as equal.
      Assert.True(c.Equals(new CustomScale(1, 48 + 1e-12)));
      // Equals with an object of another type returns false rather than throwing.
      Assert.False(c.Equals("1:48"));
      Assert.True(c != new CustomScale(1, 50));
      Assert.Equal("(1,48)", c.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }
  }
}
