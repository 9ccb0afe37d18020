/*
 * Event data holding an ObjectIdCollection and an application name; both are set by code inside
 * the assembly when it is built and are only read afterward.
 */
using System;

namespace Teigha.DatabaseServices
{
  public sealed class ProxyResurrectionCompletedEventArgs : EventArgs
  {
    string m_applicationname;
    ObjectIdCollection m_ids;

    internal ProxyResurrectionCompletedEventArgs(ObjectIdCollection ids, string applicationname)
    {
      m_ids = ids;
      m_applicationname = applicationname;
    }

    public string ApplicationName
    {
      get { return m_applicationname; }
    }

    public ObjectIdCollection Ids
    {
      get { return m_ids; }
    }
  }
}
