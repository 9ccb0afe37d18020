using System;
using System.Collections.Generic;
using System.Reflection;

namespace Teigha.Runtime
{
  /// <summary>
  /// Base of the wrappers of native runtime objects (OdRxObject).
  /// </summary>
  [Wrapper("OdRxObject")]
  public abstract partial class RXObject : DisposableWrapper
  {
    private static Dictionary<string, Type> s_wrappers;

    protected RXObject()
    {
    }

    protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Wraps a native object in the wrapper of its class, or of its nearest parent class that has one.
    /// </summary>
    public static unsafe RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      if (unmanagedPointer == IntPtr.Zero)
        return null;
      Type type = null;
      for (string name = Module1.RxClassName((OdRxObject*)unmanagedPointer); type == null && name != null; name = Module1.RxParentClassName(name))
        WrapperTypes().TryGetValue(name, out type);
      if (type == null)
        throw new Exception(ErrorStatus.NotImplementedYet, "No wrapper for " + Module1.RxClassName((OdRxObject*)unmanagedPointer));
      return (RXObject)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { unmanagedPointer, autoDelete }, null);
    }

    internal static unsafe RXObject Create(OdRxObject* unmanagedPointer)
    {
      return Create(new IntPtr(unmanagedPointer), false);
    }

    /// <summary>
    /// The concrete wrapper of each native class name: the class itself, or its Imp class when it is abstract.
    /// </summary>
    private static Dictionary<string, Type> WrapperTypes()
    {
      if (s_wrappers != null)
        return s_wrappers;
      var wrappers = new Dictionary<string, Type>();
      Type[] types = typeof(RXObject).Assembly.GetTypes();
      foreach (Type type in types)
      {
        var attribute = type.GetCustomAttribute<WrapperAttribute>();
        if (attribute == null || !typeof(RXObject).IsAssignableFrom(type))
          continue;
        Type concrete = type.IsAbstract ? Array.Find(types, t => !t.IsAbstract && t.BaseType == type && t.Name == "Imp" + type.Name) : type;
        if (concrete != null)
          wrappers[attribute.WrappedClass] = concrete;
      }
      return s_wrappers = wrappers;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.OdRxObjectRelease((OdRxObject*)UnmanagedObject);
    }
  }
}
