/*
 * Thumbnail types; a section entry's range starts at 0 and ends at Int32.MaxValue by default.
 */
using System;
using Teigha.Core;
using Teigha.Runtime;
using Teigha.TD;

namespace Teigha.DatabaseServices
{
  public class ThumbnailPixels
  {
  }

  public class ThumbnailSectionEntry
  {
    private String m_sectionName;
    private Int32 m_startPosition = 0;
    private Int32 m_endPosition = Int32.MaxValue;
  }
}
