/*
 * Holds a native pointer and an ownership flag. Dispose and the finalizer both go through
 * Dispose(bool), which calls DeleteUnmanagedObject only for a non-zero pointer with AutoDelete set
 * and then zeroes the pointer. After that a second dispose does nothing, and IsDisposed is true
 * even when the wrapper never owned its object.
 */
using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Base of every managed wrapper that keeps a pointer to a native object.
  /// </summary>
  public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
  {
    private IntPtr m_imp;
    private bool m_autoDelete;

    protected DisposableWrapper()
    {
    }

    protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
    {
      m_imp = unmanagedPointer;
      m_autoDelete = autoDelete;
    }

    ~DisposableWrapper()
    {
      Dispose(false);
    }

    public IntPtr UnmanagedObject { get { return m_imp; } }

    public bool AutoDelete
    {
      get { return m_autoDelete; }
      set { m_autoDelete = value; }
    }

    public bool IsDisposed { get { return m_imp == IntPtr.Zero; } }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (m_imp != IntPtr.Zero && m_autoDelete)
        DeleteUnmanagedObject();
      m_imp = IntPtr.Zero;
    }

    /// <summary>
    /// Does nothing here; a subclass overrides it to free the object it owns.
    /// </summary>
    protected virtual void DeleteUnmanagedObject()
    {
    }
  }
}
