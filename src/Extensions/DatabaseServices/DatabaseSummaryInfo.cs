/*
 * Gives a read-only view of a drawing's summary fields. Each property returns its internal field,
 * and only code in this assembly can set those fields.
 */
using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The summary information of a drawing: a value that DatabaseSummaryInfoBuilder fills.
  /// </summary>
  public struct DatabaseSummaryInfo
  {
    internal string m_author;
    internal string m_comments;
    internal string m_hyperlinkBase;
    internal string m_keywords;
    internal string m_lastSavedBy;
    internal string m_revisionNumber;
    internal string m_subject;
    internal string m_title;
    /// <summary>
    /// A default instance leaves every string and this dictionary null, so CustomPropertyTable
    /// returns null until the dictionary is set.
    /// </summary>
    internal Dictionary<string, string> m_custom;

    public string Author { get { return m_author; } }
    public string Comments { get { return m_comments; } }
    public string HyperlinkBase { get { return m_hyperlinkBase; } }
    public string Keywords { get { return m_keywords; } }
    public string LastSavedBy { get { return m_lastSavedBy; } }
    public string RevisionNumber { get { return m_revisionNumber; } }
    public string Subject { get { return m_subject; } }
    public string Title { get { return m_title; } }
    /// <summary>
    /// Returns the dictionary itself, so copies of this struct share it, and a change made through
    /// one copy shows in all of them.
    /// </summary>
    public IDictionary CustomPropertyTable { get { return m_custom; } }
  }
}
