/*
 * Managed wrappers over native drawing-database objects, where each wrapper keeps a native pointer
 * in its base class. Each wrapper's GetImpObj casts that pointer to the matching native type
 * before a call goes down to native code. The sealed Imp classes give concrete forms of abstract
 * bases, so a pointer can be wrapped even when only the abstract type is known. Circle converts
 * between diameter or circumference and the single radius stored natively, and DBText folds two
 * alignment modes into one attachment point and back. HyperLinkCollection exposes a native
 * hyperlink list through IList, building a fresh non-owning HyperLink wrapper on every index
 * access. Services pairs Init in its constructor with UnInit when it is disposed.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using Teigha.Runtime;
using Teigha.Collections;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
#pragma warning disable 1591

  #region Imp

  /// <summary>
  /// Entity is abstract, so this sealed subclass exists only to be instantiable around a native
  /// entity pointer; it forwards the pointer and the ownership flag and adds no behaviour.
  /// </summary>
  internal sealed class ImpEntity : Entity
  {
    protected internal ImpEntity(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {

    }
  }

  internal partial class ImpDwgFiler : DwgFiler
  {
    /// <summary>
    /// Hands the native filer pointer and the ownership flag straight to DwgFiler.
    /// </summary>
    public ImpDwgFiler(System.IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Same role as ImpEntity, but for the abstract Curve.
  /// </summary>
  internal sealed class ImpCurve : Curve
  {
    protected internal ImpCurve(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {

    }
  }

  internal sealed class ImpSymbolTableRecord : SymbolTableRecord
  {
    protected internal ImpSymbolTableRecord(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {

    }
  }

  internal sealed class ImpSymbolTable : SymbolTable
  {
    protected internal ImpSymbolTable(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {

    }
  }
  /// <summary>
  /// The view table pair below repeats the same pattern for the abstract view table and view table
  /// record wrappers.
  /// </summary>
  internal sealed class ImpAbstractViewTable : AbstractViewTable
  {
    protected internal ImpAbstractViewTable(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {

    }
  }
  internal sealed class ImpAbstractViewTableRecord : AbstractViewTableRecord
  {
    protected internal ImpAbstractViewTableRecord(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {

    }
  }


  #endregion

  #region CAD entities

  #region DBObject
  #region Entity

  [Wrapper("AcDbEntity")]
  public abstract partial class Entity : DBObject
  {
    #region Constructors

    protected internal Entity(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    #endregion

    #region Unmanaged code members

    /// <summary>
    /// Hides the same-named accessor of DBObject with a narrower pointer type; because these
    /// methods are non-virtual, the static type of the reference decides which cast runs.
    /// </summary>
    internal unsafe OdDbEntity* GetImpObj()
    {
      return (OdDbEntity*)UnmanagedObject.ToPointer();
    }

    #endregion
    #region Misc.
    /// <summary>
    /// Kept for callers that still pass an int marker: the int is widened into an IntPtr, and
    /// numInserts is not passed to the newer overload.
    /// </summary>
    [Obsolete("Use the overload taking IntPtr instead.")]
    public virtual FullSubentityPath[] GetSubentityPathsAtGraphicsMarker(SubentityType type, int gsMark, Point3d pickPoint, Matrix3d viewTransform, int numInserts, ObjectId[] entityAndInsertStack)
    {
      // For example, gsMark 42 becomes new IntPtr(42); the other arguments, apart from numInserts,
      // are forwarded unchanged.
      return GetSubentityPathsAtGraphicsMarker(type, new IntPtr(gsMark), pickPoint, viewTransform, entityAndInsertStack);
    }

    public void Draw()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Teigha.Geometry.Matrix3d Ecs
    {
      get { throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet); }
    }

    #endregion
  }
  #endregion
  #region DwgFiler

  [Wrapper("OdDbDwgFiler")]
  public abstract partial class DwgFiler : RXObject
  {
    #region Constructors

    /// <summary>
    /// Protected, so only subclasses such as ImpDwgFiler can create a filer around a native
    /// pointer.
    /// </summary>
    protected DwgFiler(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    #endregion

    #region Unmanaged code members

    internal unsafe OdDbDwgFiler* GetImpObj()
    {
      return (OdDbDwgFiler*)UnmanagedObject.ToPointer();
    }

    #endregion

    // Methods
    public abstract IntPtr ReadAddress();
    /// <summary>
    /// The reading half of the filer contract: each Read method below has a Write counterpart
    /// further down that takes the same type.
    /// </summary>
    public abstract byte[] ReadBinaryChunk();
    /// <summary>
    /// MarshalAs U1 makes the bool cross the native boundary as a single byte rather than the
    /// default four-byte Win32 BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool ReadBoolean();
    public abstract byte ReadByte();
    public abstract void ReadBytes(byte[] value);
    public abstract double ReadDouble();
    public abstract Handle ReadHandle();
    public abstract ObjectId ReadHardOwnershipId();
    public abstract ObjectId ReadHardPointerId();
    public abstract short ReadInt16();
    public abstract int ReadInt32();
    public abstract long ReadInt64();
    public abstract Point2d ReadPoint2d();
    public abstract Point3d ReadPoint3d();
    public abstract Scale3d ReadScale3d();
    public abstract ObjectId ReadSoftOwnershipId();
    public abstract ObjectId ReadSoftPointerId();
    public abstract string ReadString();
    public abstract ushort ReadUInt16();
    public abstract uint ReadUInt32();
    public abstract ulong ReadUInt64();
    public abstract Vector2d ReadVector2d();
    public abstract Vector3d ReadVector3d();
    /// <summary>
    /// Resets FilerStatus, the property a caller reads to see whether earlier reads or writes
    /// failed.
    /// </summary>
    public abstract void ResetFilerStatus();
    public abstract void Seek(long offset, int method);
    public abstract void WriteAddress(IntPtr value);
    public abstract void WriteBinaryChunk(byte[] chunk);
    /// <summary>
    /// The parameter uses the same one-byte bool marshalling as the return value of ReadBoolean.
    /// </summary>
    public abstract void WriteBoolean([MarshalAs(UnmanagedType.U1)] bool value);
    public abstract void WriteByte(byte value);
    public abstract void WriteBytes(byte[] value);
    public abstract void WriteDouble(double value);
    public abstract void WriteHandle(Handle handle);
    public abstract void WriteHardOwnershipId(ObjectId value);
    public abstract void WriteHardPointerId(ObjectId value);
    public abstract void WriteInt16(short value);
    public abstract void WriteInt32(int value);
    public abstract void WriteInt64(long value);
    public abstract void WritePoint2d(Point2d value);
    public abstract void WritePoint3d(Point3d value);
    public abstract void WriteScale3d(Scale3d value);
    public abstract void WriteSoftOwnershipId(ObjectId value);
    public abstract void WriteSoftPointerId(ObjectId value);
    public abstract void WriteString(string value);
    public abstract void WriteUInt16(ushort value);
    public abstract void WriteUInt32(uint value);
    public abstract void WriteUInt64(ulong value);
    public abstract void WriteVector2d(Vector2d value);
    public abstract void WriteVector3d(Vector3d value);

    // Properties
    public abstract Teigha.Runtime.ErrorStatus FilerStatus
    {
      get;
      set;
    }

    public abstract FilerType FilerType
    {
      get;
    }

    /// <summary>
    /// Read-only here, so a subclass changes the position only through its own reads, writes or
    /// Seek.
    /// </summary>
    public abstract long Position
    {
      get;
    }
  }
  #endregion
  #region Curve

  [Wrapper("AcDbCurve")]
  public abstract partial class Curve : Entity
  {
    #region Constructors

    protected internal Curve(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    #endregion

    #region Unmanaged code members

    /// <summary>
    /// Hides Entity's accessor in the same way Entity's hides DBObject's.
    /// </summary>
    internal unsafe OdDbCurve* GetImpObj()
    {
      return (OdDbCurve*)UnmanagedObject.ToPointer();
    }

    #endregion
  }
  #endregion
  #region Circle
  [Wrapper("AcDbCircle")]
  public class Circle : Curve
  {
    #region Constructors

    protected internal Circle(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    #endregion

    #region Unmanaged code members

    internal unsafe OdDbCircle* GetImpObj()
    {
      return (OdDbCircle*)UnmanagedObject.ToPointer();
    }

    #endregion
    #region Misc.
    /// <summary>
    /// The native object stores only the radius, so the circumference is derived: a radius of 1
    /// gives 2π, about 6.283.
    /// </summary>
    public unsafe double Circumference
    {
      get { return CircleNative.GetRadius(GetImpObj()) * 2d * Math.PI; }
      // The setter divides by 2π, so a circumference of 31.4159 stores a radius of about 5.
      set { CircleNative.SetRadius(GetImpObj(), value / (Math.PI * 2)); }
    }

    public unsafe double Diameter
    {
      // Diameter is derived as twice the stored radius, so a radius of 2.5 reads back as 5.
      get { return CircleNative.GetRadius(GetImpObj()) * 2; }
      // The setter halves the value: setting the diameter to 10 stores a radius of 5, and
      // Circumference then reads about 31.4159.
      set { CircleNative.SetRadius(GetImpObj(), value * 0.5); }
    }

    /// <summary>
    /// Radius and Thickness pass straight through to native getters and setters with no conversion.
    /// </summary>
    public unsafe double Radius
    {
      get { return CircleNative.GetRadius(GetImpObj()); }
      set { CircleNative.SetRadius(GetImpObj(), value); }
    }

    public unsafe double Thickness
    {
      get { return CircleNative.GetThickness(GetImpObj()); }
      set { CircleNative.SetThickness(GetImpObj(), value); }
    }
    #endregion
  }
  #endregion
  #region SymbolTableRecord
  [Wrapper("AcDbSymbolTableRecord")]
  public abstract class SymbolTableRecord : DBObject
  {
    #region Constructors

    protected internal SymbolTableRecord(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    #endregion


    #region Unmanaged code members

    internal unsafe OdDbSymbolTableRecord* GetImpObj()
    {
      return (OdDbSymbolTableRecord*)UnmanagedObject.ToPointer();
    }

    #endregion
  }
  #endregion
  #region SymbolTable
  [Wrapper("OdDbSymbolTableIterator")]
  public partial class SymbolTableEnumerator : DisposableWrapper, System.Collections.IEnumerator
  {
    private bool m_bBeforeFirst;
    private bool m_bSkipDeleted;

    #region Unmanaged code members

    internal unsafe OdDbSymbolTableIterator* GetImpObj()
    {
      return (OdDbSymbolTableIterator*)UnmanagedObject.ToPointer();
    }
    #endregion
    
    /// <summary>
    /// The non-generic IEnumerator.Current forwards to the class's typed Current property.
    /// </summary>
    object System.Collections.IEnumerator.Current
    {
      get { return this.Current; }
    }
  }

  [Wrapper("AcDbSymbolTable")]
  public abstract partial class SymbolTable : DBObject, System.Collections.IEnumerable
  {
    /// <summary>
    /// Defaults to true; in the code shown, nothing assigns it after construction, and derived
    /// tables read it through SkipDeleted.
    /// </summary>
    private bool m_skipDeleted = true;

    #region Unmanaged code members

    internal unsafe OdDbSymbolTable* GetImpObj()
    {
      return (OdDbSymbolTable*)UnmanagedObject.ToPointer();
    }

    #endregion

    private protected SymbolTable(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Explicit IEnumerable.GetEnumerator routes through this virtual hook, so a derived table can
    /// replace the enumerator that non-generic foreach gets without reimplementing the interface.
    /// </summary>
    private protected virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
    {
      return GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return IEnumerable_GetEnumerator();
    }

    /// <summary>
    /// Private protected, so only derived tables in this assembly can see the setting.
    /// </summary>
    private protected bool SkipDeleted
    {
      get { return m_skipDeleted; }
    }
  }

  #region BlockTable
  [Wrapper("AcDbBlockTable")]
  public class BlockTable : SymbolTable, System.Collections.IEnumerable
  {
    #region Constructors
    /// <summary>
    /// The internal constructor keeps creation of block table wrappers inside this assembly.
    /// </summary>
    internal BlockTable(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }

  [Wrapper("OdDbObjectIterator")]
  public sealed partial class BlockTableRecordEnumerator : DisposableWrapper, System.Collections.IEnumerator
  {
    private bool m_bBeforeFirst;
    private bool m_bSkipDeleted;

    #region Unmanaged code members

    internal unsafe OdDbObjectIterator* GetImpObj()
    {
      return (OdDbObjectIterator*)UnmanagedObject.ToPointer();
    }
    #endregion
    
    /// <summary>
    /// Like SymbolTableEnumerator, the non-generic Current forwards to the typed Current.
    /// </summary>
    object System.Collections.IEnumerator.Current
    {
      get { return this.Current; }
    }
  }
  #endregion
  #endregion

  #region GraphNode
  [Wrapper("OdDbGraphNode")]
  public partial class GraphNode : DisposableWrapper
  {
    #region Unmanaged code members

    internal unsafe OdDbGraphNode* GetImpObj()
    {
      return (OdDbGraphNode*)UnmanagedObject.ToPointer();
    }

    #endregion
  }
  #endregion

  #region HyperLink
  [Wrapper("OdDbHyperlink")]
  public sealed class HyperLink : DisposableWrapper
  {
    #region Unmanaged code members

    internal unsafe OdDbHyperlink* GetImpObj()
    {
      return (OdDbHyperlink*)UnmanagedObject.ToPointer();
    }
    #endregion

    /// <summary>
    /// Internal, so HyperLink wrappers are created by this assembly, such as the collection indexer
    /// below.
    /// </summary>
    internal HyperLink(IntPtr unmanagedPointer, bool autoDelete) 
      : base(unmanagedPointer, autoDelete)
    {
    }

    #region object overrides

    [return: MarshalAs(UnmanagedType.U1)]
    public sealed override unsafe bool Equals(object other)
    {
      // Returns false for null and for any object that is not a HyperLink.
      if (!(other is HyperLink))
        return false;

      // Equality is identity of the native object: two wrappers built separately around the same
      // native hyperlink compare equal.
      return (GetImpObj() == ((HyperLink)other).GetImpObj()) ? true : false;
    }

    public sealed override int GetHashCode()
    {
      // The hash comes from the native pointer value, which keeps it consistent with Equals.
      return UnmanagedObject.ToInt64().GetHashCode();
    }

    #endregion
  }
  #endregion

  #region HyperLinkCollection
  [Wrapper("OdDbHyperlinkCollection")]
  public sealed partial class HyperLinkCollection : DisposableWrapper, System.Collections.IList
  {
    /// <summary>
    /// The native entity the collection belongs to, stored next to the collection pointer that the
    /// base class holds.
    /// </summary>
    private unsafe OdDbEntity* m_pEntity;

    #region Unmanaged code members

    internal unsafe OdDbHyperlinkCollection* GetImpObj()
    {
      return (OdDbHyperlinkCollection*)UnmanagedObject.ToPointer();
    }
    #endregion

    #region Constructors

    /// <summary>
    /// The base takes ownership of the collection pointer, and only the entity pointer is stored
    /// here.
    /// </summary>
    internal unsafe HyperLinkCollection(IntPtr entity, IntPtr collection, bool autoDelete)
      : base(collection, autoDelete)
    {
      bool bSuccess = false;
      try
      {
        m_pEntity = (OdDbEntity*)entity.ToPointer();
        bSuccess = true;
      }
      finally
      {
        // If storing the entity pointer throws, the half-built wrapper is disposed at once rather
        // than left holding the collection pointer.
        if (!bSuccess) Dispose(true);
      }

    }

    #endregion

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains(HyperLink value)
    {
      // Relies on IndexOf giving a negative index when the link is absent.
      return IndexOf(value) >= 0;
    }

    /// <summary>
    /// Writes Count items starting at arr[index]; with 3 links and index 2 it fills arr[2] to
    /// arr[4], and a shorter array throws IndexOutOfRangeException.
    /// </summary>
    public void CopyTo(HyperLink[] arr, int index)
    {
      for (int i = 0; i < Count; i++)
      {
        arr[i + index] = this[i];
      }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      // The enumerator is given this collection, so it reads the links through the same
      // collection.
      return new HyperLinkEnumerator(this);
    }

    #region IList Members

    void System.Collections.ICollection.CopyTo(System.Array array, int index)
    {
      for (int i = 0; i < Count; i++)
      {
        // Array.SetValue throws InvalidCastException if the target array's element type cannot
        // hold a HyperLink.
        array.SetValue(this[i], i + index);
      }
    }

    int System.Collections.IList.Add(object value)
    {
      // The explicit IList members cast directly, so a non-HyperLink argument throws
      // InvalidCastException, while null passes the cast as a null HyperLink.
      return Add((HyperLink)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool System.Collections.IList.Contains(object value)
    {
      return Contains((HyperLink)value);
    }

    int System.Collections.IList.IndexOf(object value)
    {
      return IndexOf((HyperLink)value);
    }

    void System.Collections.IList.Insert(int index, object value)
    {
      Insert(index, (HyperLink)value);
    }

    void System.Collections.IList.Remove(object value)
    {
      Remove((HyperLink)value);
    }

    /// <summary>
    /// Unlike the other explicit members, this setter checks the type and throws ArgumentException
    /// for null or a non-HyperLink value.
    /// </summary>
    object System.Collections.IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        var hl = value as HyperLink;
        if (hl != null)
        {
          this[index] = hl;
        }
        else
        {
          throw new System.ArgumentException();
        }
      }
    }
    #endregion

    /// <summary>
    /// Removes only the first matching link, and does nothing when the link is absent.
    /// </summary>
    public void Remove(HyperLink value)
    {
      int index = IndexOf(value);
      if (index >= 0)
      {
        RemoveAt(index);
      }
    }

    #region IList Members

    /// <summary>
    /// The collection can grow and shrink, so IList reports it as neither fixed-size nor read-only.
    /// </summary>
    bool System.Collections.IList.IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    bool System.Collections.IList.IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    /// <summary>
    /// No locking is done, so IsSynchronized is false and SyncRoot is the collection itself.
    /// </summary>
    bool System.Collections.ICollection.IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    object System.Collections.ICollection.SyncRoot
    {
      get
      {
        return this;
      }
    }

    public HyperLink this[int index]
    {
      // Each read builds a new wrapper with autoDelete false, so the native item stays owned by
      // the collection, and repeated reads give distinct wrappers that are still equal under
      // Equals.
      get { unsafe { return new HyperLink(new IntPtr(Module1.HyperlinkCollectionItem(GetImpObj(), index)), false); } }
      set
      {
        // Replacing is a removal followed by an insertion at the same index, so Count ends
        // unchanged: setting index 1 of three links leaves three, with the new link second.
        RemoveAt(index);
        Insert(index, value);
      }
    }
    #endregion
  }
  #endregion

  #region DBText
  [Wrapper("AcDbText")]
  public partial class DBText : Entity
  {
    #region Constructors

    /// <summary>
    /// Internal, so DBText wrappers are created only inside this assembly.
    /// </summary>
    internal DBText(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    #endregion

    #region Unmanaged code members

    internal unsafe OdDbText* GetImpObj()
    {
      return (OdDbText*)UnmanagedObject.ToPointer();
    }

    #endregion
    #region Misc.

    public int CorrectSpelling()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public string getTextWithFieldCodes()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    [System.ComponentModel.Category("Text")]
    public AttachmentPoint Justify
    {
      get
      {
        // Picks the row from the vertical mode, then the column from the horizontal mode:
        // TextVerticalMid with TextRight gives MiddleRight, and any pair not listed gives
        // BaseAlign.
        switch (VerticalMode)
        {
          case TextVerticalMode.TextBase:
            switch (HorizontalMode)
            {
              case TextHorizontalMode.TextLeft:
                return AttachmentPoint.BaseLeft;
              case TextHorizontalMode.TextCenter:
                return AttachmentPoint.BaseCenter;
              case TextHorizontalMode.TextRight:
                return AttachmentPoint.BaseRight;
              case TextHorizontalMode.TextAlign:
                return AttachmentPoint.BaseAlign;
              case TextHorizontalMode.TextMid:
                return AttachmentPoint.BaseMid;
              case TextHorizontalMode.TextFit:
                return AttachmentPoint.BaseFit;
              default:
                return AttachmentPoint.BaseAlign;
            }
          case TextVerticalMode.TextBottom:
            switch (HorizontalMode)
            {
              case TextHorizontalMode.TextLeft:
                return AttachmentPoint.BottomLeft;
              case TextHorizontalMode.TextCenter:
                return AttachmentPoint.BottomCenter;
              case TextHorizontalMode.TextRight:
                return AttachmentPoint.BottomRight;
              case TextHorizontalMode.TextAlign:
                return AttachmentPoint.BottomAlign;
              case TextHorizontalMode.TextMid:
                return AttachmentPoint.BottomMid;
              case TextHorizontalMode.TextFit:
                return AttachmentPoint.BottomFit;
              default:
                return AttachmentPoint.BaseAlign;
            }
          case TextVerticalMode.TextVerticalMid:
            switch (HorizontalMode)
            {
              case TextHorizontalMode.TextLeft:
                return AttachmentPoint.MiddleLeft;
              case TextHorizontalMode.TextCenter:
                return AttachmentPoint.MiddleCenter;
              case TextHorizontalMode.TextRight:
                return AttachmentPoint.MiddleRight;
              case TextHorizontalMode.TextAlign:
                return AttachmentPoint.MiddleAlign;
              case TextHorizontalMode.TextMid:
                return AttachmentPoint.MiddleMid;
              case TextHorizontalMode.TextFit:
                return AttachmentPoint.MiddleFit;
              default:
                return AttachmentPoint.BaseAlign;
            }
          case TextVerticalMode.TextTop:
            switch (HorizontalMode)
            {
              case TextHorizontalMode.TextLeft:
                return AttachmentPoint.TopLeft;
              case TextHorizontalMode.TextCenter:
                return AttachmentPoint.TopCenter;
              case TextHorizontalMode.TextRight:
                return AttachmentPoint.TopRight;
              case TextHorizontalMode.TextAlign:
                return AttachmentPoint.TopAlign;
              case TextHorizontalMode.TextMid:
                return AttachmentPoint.TopMid;
              case TextHorizontalMode.TextFit:
                return AttachmentPoint.TopFit;
              default:
                return AttachmentPoint.BaseAlign;
            }
          default:
            return AttachmentPoint.BaseAlign;
        }
      }
      set
      {
        // These defaults mean a value missing from the switch is written as TextAlign on TextBase,
        // which the getter reads back as BaseAlign.
        var horizMode = TextHorizontalMode.TextAlign;
        var vertMode = TextVerticalMode.TextBase;
        
        // The 24 cases mirror the getter's 4 by 6 grid, so each listed point survives a set
        // followed by a get.
        switch (value)
        {
          case AttachmentPoint.TopLeft: horizMode = TextHorizontalMode.TextLeft; vertMode = TextVerticalMode.TextTop; break;
          case AttachmentPoint.TopCenter: horizMode = TextHorizontalMode.TextCenter; vertMode = TextVerticalMode.TextTop; break;
          case AttachmentPoint.TopRight: horizMode = TextHorizontalMode.TextRight; vertMode = TextVerticalMode.TextTop; break;
          case AttachmentPoint.MiddleLeft: horizMode = TextHorizontalMode.TextLeft; vertMode = TextVerticalMode.TextVerticalMid; break;
          case AttachmentPoint.MiddleCenter: horizMode = TextHorizontalMode.TextCenter; vertMode = TextVerticalMode.TextVerticalMid; break;
          case AttachmentPoint.MiddleRight: horizMode = TextHorizontalMode.TextRight; vertMode = TextVerticalMode.TextVerticalMid; break;
          case AttachmentPoint.BottomLeft: horizMode = TextHorizontalMode.TextLeft; vertMode = TextVerticalMode.TextBottom; break;
          case AttachmentPoint.BottomCenter: horizMode = TextHorizontalMode.TextCenter; vertMode = TextVerticalMode.TextBottom; break;
          case AttachmentPoint.BottomRight: horizMode = TextHorizontalMode.TextRight; vertMode = TextVerticalMode.TextBottom; break;
          case AttachmentPoint.BaseLeft: horizMode = TextHorizontalMode.TextLeft; vertMode = TextVerticalMode.TextBase; break;
          case AttachmentPoint.BaseCenter: horizMode = TextHorizontalMode.TextCenter; vertMode = TextVerticalMode.TextBase; break;
          case AttachmentPoint.BaseRight: horizMode = TextHorizontalMode.TextRight; vertMode = TextVerticalMode.TextBase; break;
          case AttachmentPoint.BaseAlign: horizMode = TextHorizontalMode.TextAlign; vertMode = TextVerticalMode.TextBase; break;
          case AttachmentPoint.BottomAlign: horizMode = TextHorizontalMode.TextAlign; vertMode = TextVerticalMode.TextBottom; break;
          case AttachmentPoint.MiddleAlign: horizMode = TextHorizontalMode.TextAlign; vertMode = TextVerticalMode.TextVerticalMid; break;
          case AttachmentPoint.TopAlign: horizMode = TextHorizontalMode.TextAlign; vertMode = TextVerticalMode.TextTop; break;
          case AttachmentPoint.BaseFit: horizMode = TextHorizontalMode.TextFit; vertMode = TextVerticalMode.TextBase; break;
          case AttachmentPoint.BottomFit: horizMode = TextHorizontalMode.TextFit; vertMode = TextVerticalMode.TextBottom; break;
          case AttachmentPoint.MiddleFit: horizMode = TextHorizontalMode.TextFit; vertMode = TextVerticalMode.TextVerticalMid; break;
          case AttachmentPoint.TopFit: horizMode = TextHorizontalMode.TextFit; vertMode = TextVerticalMode.TextTop; break;
          case AttachmentPoint.BaseMid: horizMode = TextHorizontalMode.TextMid; vertMode = TextVerticalMode.TextBase; break;
          case AttachmentPoint.BottomMid: horizMode = TextHorizontalMode.TextMid; vertMode = TextVerticalMode.TextBottom; break;
          case AttachmentPoint.MiddleMid: horizMode = TextHorizontalMode.TextMid; vertMode = TextVerticalMode.TextVerticalMid; break;
          case AttachmentPoint.TopMid: horizMode = TextHorizontalMode.TextMid; vertMode = TextVerticalMode.TextTop; break;
        }
        // Both modes are written on every set, even when only one of them changes.
        HorizontalMode = horizMode;
        VerticalMode = vertMode;

      }
    }
    #endregion
  }
  #endregion

  #endregion

  #endregion

  /// <summary>
  /// Allowed once per property, field, parameter or return value, and inherited by overriding
  /// members.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue,
         AllowMultiple = false, Inherited = true)]
  public sealed class UnitTypeAttribute : Attribute
  {
    /// <summary>
    /// Set only by the constructor, so the unit type cannot change after the attribute is created.
    /// </summary>
    private UnitType m_flags;

    public UnitTypeAttribute(UnitType flags)
    {
      m_flags = flags;
    }

    public UnitType UnitType
    {
      get { return m_flags; }
    }
  }

#pragma warning restore 1591
}

namespace Teigha.Runtime
{
  public partial class Services : IDisposable
  {
    private unsafe OdRxModule* m_m;

    /// <summary>
    /// Initialisation happens in the constructor, so an instance is ready as soon as it exists, and
    /// disposing it calls UnInit.
    /// </summary>
    public Services()
    {
      Init();
    }

    private void DisposeManaged()
    {
      UnInit();
    }

    private void DisposeUnmanaged()
    {
      UnInit();
    }

    /// <summary>
    /// Both branches end in UnInit; disposing is true when called through the public Dispose and
    /// false otherwise.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DisposeManaged();
      }
      else
      {
        DisposeUnmanaged();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Cleanup has already run, so finalization is suppressed and the GC will not call the
      // finalizer for this object.
      GC.SuppressFinalize(this);
    }
  }
}
