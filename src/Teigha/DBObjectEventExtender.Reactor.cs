namespace Teigha.DatabaseServices
{
  public partial class DBObjectEventExtender
  {
    /// <summary>The native object reactor that raises this extender's events.</summary>
    internal unsafe OdMgObjectReactor* GetImpObj()
    {
      // Null once FreeReactor has run.
      return m_pReactor;
    }

    private void Destruct()
    {
      // Destruct only frees the native reactor.
      FreeReactor();
    }

    /// <summary>Frees the native reactor: detached from every object, it raises nothing more.</summary>
    private unsafe void FreeReactor()
    {
      // Set to null afterwards, so a second call does nothing.
      if (m_pReactor != null)
        Module1.DeleteObjectReactor(m_pReactor);
      m_pReactor = null;
    }
  }
}
