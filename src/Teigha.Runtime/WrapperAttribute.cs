using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Names the native class that a managed wrapper stands for.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
  public sealed class WrapperAttribute : Attribute
  {
    private readonly string m_name;

    public WrapperAttribute(string wrappedClass)
    {
      m_name = wrappedClass;
    }

    public string WrappedClass { get { return m_name; } }
  }
}
