/*
 * Wraps an unmanaged object pointer for managed code through DisposableWrapper, with autoDelete
 * passed to the base, and treats two wrappers as equal only when they are the same instance.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
/// <summary>
/// DbHomeView
/// </summary>
[Wrapper("OdDbHomeView")]
public class DbHomeView
:
	DisposableWrapper,
  	ICloneable
{
	
	public DbHomeView( IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
: 
	base(unmanagedPointer, autoDelete)
	{
	}
	
  	public virtual object Clone() { return null; }

  	protected override void DeleteUnmanagedObject()
  	{ 
 
  	}
   

    [return: MarshalAs(UnmanagedType.U1)]
   	public override bool Equals(object obj)
   	{
   		// Returns false for null or a non-DbHomeView argument, then defers to the == operator
   		// below.
   		return (obj as DbHomeView != null) && 
         (this == (obj as DbHomeView));
   	} 
   	
    [return: MarshalAs(UnmanagedType.U1) ]
  	public static bool operator == (DbHomeView lhvw, DbHomeView rhvw)          
    { 
      // Casting to object compares references and avoids calling this operator again, which would
      // recurse.
      return (object)lhvw == (object)rhvw;    }
  	
    [return: MarshalAs(UnmanagedType.U1)]
  	public static bool operator != (DbHomeView lhvm, DbHomeView rhvw)          
    { 
      return (object)lhvm != (object)rhvw;
    }
  	
  	
  	public void ToggleDefaultSettings()
  	{
  	}


}

}
