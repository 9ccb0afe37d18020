using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public abstract partial class SymbolTable
  {
    /// <summary>
    /// A second wrapper of the same table that enumerates as this one does.
    /// </summary>
    private protected virtual unsafe SymbolTable Copy()
    {
      // autoDelete is false, so disposing the copy leaves the shared native table alive.
      SymbolTable dbCopy = (SymbolTable)RXObject.Create((IntPtr)GetImpObj(), false);
      dbCopy.m_skipDeleted = m_skipDeleted;
      return dbCopy;
    }
  }
}
