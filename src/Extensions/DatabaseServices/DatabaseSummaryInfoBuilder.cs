using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Responsible for the submission of custom properties, title, subject, author, keywords, comments
  /// and other data to Teigha drawings.
  /// </summary>
  public class DatabaseSummaryInfoBuilder
  {
    StringDictionary m_legacy;

    DatabaseSummaryInfo m_value;

    /// <summary>
    /// Parameterized constructor.
    /// </summary>
    /// <param name="value">Set custom properties parameters for Database information.</param>
    public DatabaseSummaryInfoBuilder(DatabaseSummaryInfo value)
    {
      m_value = value;
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public DatabaseSummaryInfoBuilder()
    {
    }

    /// <summary>
    /// Legacy StringDictionary entries are copied into the custom table on every call, overwriting
    /// same-named keys. StringDictionary lowercases its keys, so a property added as "Client"
    /// arrives as "client".
    /// </summary>
    public DatabaseSummaryInfo ToDatabaseSummaryInfo()
    {
      // m_legacy stays null until the obsolete CustomProperties getter is read. Merely reading it
      // makes this method create an empty custom table.
      if (m_legacy != null)
      {
        if (m_value.m_custom == null)
          m_value.m_custom = new Dictionary<string, string>();

        IEnumerator enumerator = m_legacy.GetEnumerator();
        while (enumerator.MoveNext())
        {
          DictionaryEntry entry = (DictionaryEntry)enumerator.Current;
          // Indexer assignment is used instead of Add, so a key already in the custom table is
          // replaced rather than causing an exception.
          m_value.m_custom[(string)entry.Key] = (string)entry.Value;
        }
      }

      return m_value;
    }

    /// <summary>
    /// Returns the Author information for the current drawing session. Adds name of the designer.
    /// </summary>
    /// <value>
    /// Value of the Author property for creation facility of a drawing or for making changes in it.
    /// </value>
    public string Author
    {
      get { return m_value.m_author; }
      set { m_value.m_author = value; }
    }

    /// <summary>
    /// Returns the Comments information for the current drawing session. Adds comments on any drawing changes.
    /// </summary>
    /// <value>
    /// Value of the Comments property.
    /// </value>
    public string Comments
    {
      get { return m_value.m_comments; }
      set { m_value.m_comments = value; }
    }

    /// <summary>
    /// Returns the base hyperlink for the drawing which applies for all subsequent
    /// drawings in the current working session.
    /// </summary>
    /// <value>
    /// Value of the HyperlinkBase property.
    /// </value>
    public string HyperlinkBase
    {
      get { return m_value.m_hyperlinkBase; }
      set { m_value.m_hyperlinkBase = value; }
    }

    /// <summary>
    /// Returns the keyword lists for the current working session. Keywords allows to identify different drawings,
    /// create connection between drawings and group their related objects, etc.
    /// </summary>
    /// <value>
    /// Value of the Keywords property.
    /// </value>
    public string Keywords
    {
      get { return m_value.m_keywords; }
      set { m_value.m_keywords = value; }
    }

    /// <summary>
    /// Returns a name of designer/draftsman who has worked in the drawing last time in the current editing session.
    /// </summary>
    /// <value>
    /// Value of the LastSavedBy property. Empty string - if drawing is newly created.
    /// </value>
    public string LastSavedBy
    {
      get { return m_value.m_lastSavedBy; }
      set { m_value.m_lastSavedBy = value; }
    }

    /// <summary>
    /// Returns any revision number for the current drawing. An author is able to specify any set of signs according to
    /// his preferences.
    /// </summary>
    public string RevisionNumber
    {
      get { return m_value.m_revisionNumber; }
      set { m_value.m_revisionNumber = value; }
    }

    /// <summary>
    /// Sets the Subject for the concrete drawing for current editing session. Author is able to add descriptive information
    /// which covers any project details to be considered before drawing continuation.
    /// </summary>
    /// <returns>
    /// Value of the Subject property.
    /// </returns>
    public string Subject
    {
      get { return m_value.m_subject; }
      set { m_value.m_subject = value; }
    }

    /// <summary>
    /// Sets the Title for the current working session. Describes the drawing concretely.
    /// </summary>
    /// <value>
    /// Value of the Title property.
    /// </value>
    public string Title
    {
      get { return m_value.m_title; }
      set { m_value.m_title = value; }
    }

    /// <summary>
    /// Returns creator specified StringDictionary with custom information about the database.
    /// This property is nullable.
    /// </summary>
    /// <value>
    /// Value of the CustomProperties property.
    /// </value>
    /// <see cref="Teigha.DatabaseServices.DatabaseSummaryInfoBuilder.CustomPropertyTable" />
    [ Obsolete( "Use CustomPropertyTable instead" ) ]
    public StringDictionary CustomProperties
    {
      get
      {
        // Created on first read. The same instance is returned afterwards, so entries added to it
        // are seen by ToDatabaseSummaryInfo.
        if (m_legacy == null)
          m_legacy = new StringDictionary();

        return m_legacy;
      }
    }

    public IDictionary CustomPropertyTable
    {
      get
      {
        // The returned dictionary is the live table inside m_value, not a copy. Edits made through
        // it appear in the next ToDatabaseSummaryInfo result.
        if (m_value.m_custom == null)
          m_value.m_custom = new Dictionary<string, string>();

        return m_value.m_custom;
      }
    }
  }
}
