/*
 * Event arguments carrying the View an event concerns; the view is fixed at construction and
 * cannot be replaced afterwards.
 */
namespace Teigha.GraphicsSystem
{
  using System;

  public sealed class ViewEventArgs : EventArgs
  {
    private View m_view;

    internal ViewEventArgs(View view)
    {
      m_view = view;
    }

    public View View
    {
      get { return m_view; }
      // Assigning the instance already held is accepted as a no-op, and any other value throws
      // Teigha.Runtime.Exception.
      set
      {
        if (!ReferenceEquals(value, m_view))
          throw new Teigha.Runtime.Exception();
      }
    }
  }
}
