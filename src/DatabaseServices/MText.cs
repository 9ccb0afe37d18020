/*
 * Wraps a native text fragment and a native multiline text entity. Each reaches its native object
 * through a GetImpObj cast of UnmanagedObject.
 */
using System;
using Teigha.Runtime;
using Teigha.ComponentModel;
using System.ComponentModel;
namespace Teigha.DatabaseServices
{
    #region MTextFragment
    [Wrapper("OdDbMTextFragment")]
    public sealed class MTextFragment : DisposableWrapper
    {
        internal unsafe OdDbMTextFragment* GetImpObj()
        {
            return (OdDbMTextFragment*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// The fragment can only be created inside this assembly and passes true for autoDelete to
        /// its base.
        /// </summary>
        internal MTextFragment(IntPtr buffer)
            : base(buffer, true)
        {
        }
    }
    #endregion
    #region MText

    [Wrapper("AcDbMText")]
  [TypeDescriptionProvider(typeof(TypeDescriptionProvider<MText>))]
  public class MText : Entity
  {
    internal unsafe OdDbMText* GetImpObj()
    {
      return (OdDbMText*)UnmanagedObject.ToPointer();
    }

    internal MText(IntPtr unmanagedObjPtr,bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }

  #endregion
}
