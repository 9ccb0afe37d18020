using System;
using System.Collections;

namespace Teigha.Export_Import {
  /// <summary>
  /// 
  /// </summary>
  public class DwfPageDataCollection : CollectionBase, IList {
    #region DwfPageDataCollection Add/Remove

    /// <summary>
    /// 
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public int Add(DWFPageData value) {
      return InnerList.Add(value);
    }

    #endregion

    #region DwfPageDataCollection find/index

    /// <summary>
    /// 
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool Contains(DWFPageData value) {
      // If value is not of type DWFPageData, this will return false.
      return InnerList.Contains(value);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="array"></param>
    /// <param name="index"></param>
    public void CopyTo(DWFPageData[] array, int index) {
      InnerList.CopyTo(array, index);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public int IndexOf(DWFPageData value) {
      // Find the 0 based index of the requested entry.  Returns -1 if not found.
      return InnerList.IndexOf(value);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="index"></param>
    /// <param name="value"></param>
    public void Insert(int index, DWFPageData value) {
      // Insert the entry at this index.
      InnerList.Insert(index, value);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="value"></param>
    protected override void OnValidate(Object value) {
      if (!(value is DWFPageData))
        throw new InvalidCastException();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="value"></param>
    public void Remove(DWFPageData value) {
      InnerList.Remove(value);
    }
    #endregion

    #region DwfPageDataCollection get/set

    /// <summary>
    /// 
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public DWFPageData this[int index] {
      // Get/Set values inside the collection.
      get {
        return (DWFPageData)InnerList[index];
      }
      set {
        InnerList[index] = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    Object IList.this[int index] {
      get {
        return InnerList[index];
      }
      set {
        InnerList[index] = value;
      }
    }
    #endregion

    #region DwfPageDataCollection constructors

    /// <summary>
    /// 
    /// </summary>
    public DwfPageDataCollection() { }
    #endregion
  }
}
