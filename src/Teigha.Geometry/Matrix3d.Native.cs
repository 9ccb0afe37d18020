namespace Teigha.Geometry
{
  public unsafe partial struct Matrix3d
  {
    // the 16 entries of the native OdGeMatrix3d, row by row
    private fixed double m_entries[16];

    /// <summary>
    /// Copies the 16 doubles. The native matrix is not referenced afterwards.
    /// </summary>
    internal Matrix3d(OdGeMatrix3d* matrix)
    {
      for (int i = 0; i < 16; i++)
        m_entries[i] = matrix->entry[i];
    }
  }
}
