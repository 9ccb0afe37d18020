/*
 * Event data pairing a system variable name with a changed flag; both are fixed at construction,
 * and the flag is marshaled as a one-byte value.
 */
using System.Runtime.InteropServices;
using System;

namespace Teigha.DatabaseServices
{
  public sealed class SystemVariableChangedEventArgs : EventArgs
  {
    bool m_changed;
    string m_name;

    internal SystemVariableChangedEventArgs([MarshalAs(UnmanagedType.U1)] bool changed, string name)
    {
      m_changed = changed;
      m_name = name;
    }

    public bool Changed
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_changed; }
    }

    public string Name
    {
      get { return m_name; }
    }
  }
}
