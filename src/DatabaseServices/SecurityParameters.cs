using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents security information associated with the dwg file, such as password, certificate parameters, CryptoAPI provider parameters and security actions for the CryptoAPI provider.
  /// </summary>
  [Wrapper("SecurityParams")]
  public sealed class SecurityParameters
  {
    private SecurityActions m_actions;
    private SecurityAlgorithm m_algorithm;
    private string m_comment;
    private string m_issuer;
    private uint m_keyLength;
    private string m_password;
    private string m_providerName;
    private uint m_providerType;
    private string m_serialNumber;
    private string m_subject;
    private string m_timeServer;

    /// <summary>
    /// Parameterized constructor.
    /// </summary>
    /// <param name="password">The drawing password that is synchronized inside the dwg file. Requires that the provider's user interface manages the actual password when saving data.</param>
    /// <param name="providerName">Specifies the CryptoAPI provider's internal name.</param>
    /// <param name="subject">Specifies the "Subject" field within the digital certificate.</param>
    /// <param name="issuer">Specifies the "Issuer" field within the digital certificate.</param>
    /// <param name="serialNumber">Specifies the digital certificate's serial number.</param>
    /// <param name="comment">Specifies a text string entered by the user as a comment within the dwg security file. CryptoAPI provides this information in the admin/cert file.</param>
    /// <param name="timeServer">Specifies the digital certificate's timestamp and indicates when the digital certificate was created.</param>
    /// <param name="actions">Specifies a list of actions to be performed by the CryptoAPI provider immediately after processing the access token.
    /// By default or if unspecified, the CryptoAPI provider does not perform any actions.</param>
    /// <param name="algorithm">Specifies the algorithm can be used to generate the key.
    /// By default, algorithm used is RC4.</param>
    /// <param name="keyLength">Specifies the length of the key. By default, key length is 40.</param>
    /// <param name="providerType">Specifies the provider type. By default, it is 0</param>
    public SecurityParameters (string password, string providerName, string subject, string issuer,
      string serialNumber, string comment, string timeServer, SecurityActions actions, SecurityAlgorithm algorithm, 
      uint keyLength, uint providerType )
    {
      // Values are stored exactly as passed, with no validation. Null strings are kept as null and
      // take part in equality and formatting as such.
      m_password = password;
      m_providerName = providerName;
      m_subject = subject;
      m_issuer = issuer;
      m_serialNumber = serialNumber;
      m_comment = comment;
      m_timeServer = timeServer;
      m_actions = actions;
      m_algorithm = algorithm;
      m_keyLength = keyLength;
      m_providerType = providerType;
    }

    /// <summary>
    /// Default constructor is hidden because otherwise it is possible to create an instance of this type
    /// without filling the required fields.
    /// </summary>
    [Obsolete("Use other overloads.", true)]
    public SecurityParameters()
    {
      // The error-level Obsolete attribute stops compiled callers from building against this
      // constructor. These RC4 and 40 defaults only apply when it is reached another way, such as
      // through reflection.
      m_algorithm = SecurityAlgorithm.RC4;
      m_keyLength = 40;
    }

    /// <summary>
    /// Returns the security actions specified for this object.
    /// </summary>
    /// <value>
    /// Value of the Action property.
    /// </value>
    public SecurityActions Action
    {
      get { return m_actions; }
      set { m_actions = value; }
    }

    /// <summary>
    /// Returns the Algorithm can be used to generate the key specified for this object.
    /// </summary>
    /// <value>
    /// Value of the Algorithm property. By default used RC4.
    /// </value>
    public SecurityAlgorithm Algorithm
    {
      get { return m_algorithm; }
      set { m_algorithm = value; }
    }

    /// <summary>
    /// Specifies the comment specified for this object.
    /// </summary>
    /// <value>
    /// Value of the Comment property.
    /// </value>
    public string Comment
    {
      get { return m_comment; }
      set { m_comment = value; }
    }

    /// <summary>
    /// Returns the digital certificate's issuer specified for this object.
    /// </summary>
    /// <value>
    /// Value of the Issuer property.
    /// </value>
    public string Issuer
    {
      get { return m_issuer; }
      set { m_issuer = value; }
    }

    /// <summary>
    /// Returns the key length specified for this object.
    /// </summary>
    /// <value>
    /// Value of the key length property. By default used 40.
    /// </value>
    public int KeyLength
    {
      // The backing field is unsigned. In the default unchecked context, setting -1 stores
      // 4294967295, and reading a stored value above int.MaxValue returns a negative number.
      get { return (int)m_keyLength; }
      set { m_keyLength = (uint)value; }
    }

    /// <summary>
    /// Returns the access token specified for this object.
    /// </summary>
    /// <value>
    /// Value of the Password property.
    /// </value>
    public string Password
    {
      get { return m_password; }
      set { m_password = value; }
    }

    /// <summary>
    /// Returns the CryptoAPI provider's internal name specified for this object.
    /// </summary>
    /// <value>
    /// Value of the ProviderName property.
    /// </value>
    public string ProviderName
    {
      get { return m_providerName; }
      set { m_providerName = value; }
    }

    /// <summary>
    /// Returns the provider type specified for this object.
    /// </summary>
    /// <value>
    /// Value of the ProviderType property.
    /// </value>
    public int ProviderType
    {
      // Same unsigned round trip as KeyLength: negative values are stored as large uints and come
      // back as the same negative ints.
      get { return (int)m_providerType; }
      set { m_providerType = (uint)value; }
    }

    /// <summary>
    /// Returns the digital certificate's serial number specified for this object.
    /// </summary>
    /// <value>
    /// Value of the SerialNumber property.
    /// </value>
    public string SerialNumber
    {
      get { return m_serialNumber; }
      set { m_serialNumber = value; }
    }

    /// <summary>
    /// Returns the digital certificate's subject specified for this object.
    /// </summary>
    /// <value>
    /// Value of the Subject property.
    /// </value>
    public string Subject
    {
      get { return m_subject; }
      set { m_subject = value; }
    }

    /// <summary>
    /// Returns the digital certificate's timestamp specified for this object.
    /// </summary>
    /// <value>
    /// Value of the TimeServer property.
    /// </value>
    public string TimeServer
    {
      get { return m_timeServer; }
      set { m_timeServer = value; }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    #region Equals

    public override bool Equals(object obj)
    {
      // A non-SecurityParameters argument becomes null here, so the comparison below returns false
      // because this is never null.
      SecurityParameters s = obj as SecurityParameters;
      return this == s;
    }

    public static bool operator ==(SecurityParameters a, SecurityParameters b)
    {
      // If both are null, or both are same instance, return true.
      if (ReferenceEquals(a, b))
      {
          return true;
      }
      // If one is null, but not both, return false.
      if(((object)a == null) || ((object)b == null))
      {
          return false;
      }

      // All eleven fields must match, password included. Strings compare by ordinal,
      // case-sensitive value, and a null string only equals another null string.
      return (a.m_password == b.m_password) && (a.m_providerName == b.m_providerName)
        && (a.m_subject == b.m_subject) && (a.m_issuer == b.m_issuer) && (a.m_serialNumber == b.m_serialNumber)
        && (a.m_comment == b.m_comment) && (a.m_timeServer == b.m_timeServer) && (a.m_actions == b.m_actions)
        && (a.m_algorithm == b.m_algorithm) && (a.m_keyLength == b.m_keyLength) && (a.m_providerType == b.m_providerType);
    }

    public static bool operator !=(SecurityParameters a, SecurityParameters b)
    {
      return !(a == b);
    }
    #endregion

    #region ToString
    /// <summary>
    /// Fields appear in constructor parameter order. Null strings format as empty, so a null and an
    /// empty comment produce the same text even though they are not equal.
    /// </summary>
    public string ToString(IFormatProvider provider)
    {
      return
        String.Format(
          provider,
          "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10})",
           m_password,
           m_providerName,
           m_subject,
           m_issuer,
           m_serialNumber,
           m_comment,
           m_timeServer,
           m_actions,
           m_algorithm,
           m_keyLength,
           m_providerType);
    }

    public override string ToString()
    {
      // A null provider means the current culture's formatting is used.
      return ToString(null);
    }
    #endregion
  }
}
