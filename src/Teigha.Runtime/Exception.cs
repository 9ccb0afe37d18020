/*
 * Declares error statuses and an exception that carries one. Without a message, the status name
 * becomes the message, so NotImplementedYet gives "NotImplementedYet", and the parameterless form
 * uses OK.
 */
namespace Teigha.Runtime
{
  public enum ErrorStatus
  {
    OK = 0,
    NotImplementedYet = 1,
    NotSupportedInDwgApi = 2,
    BadDxfSequence = 3,
    FileNotFound = 4,
    NullObjectId = 5,
    WasErased = 6,
    InvalidInput = 7,
    NotApplicable = 8,
  }

  /// <summary>
  /// The exception the library throws for a native error status.
  /// </summary>
  public class Exception : System.Exception
  {
    private readonly ErrorStatus m_status;

    public Exception()
      : this(ErrorStatus.OK)
    {
    }

    public Exception(ErrorStatus errorStatus)
      : this(errorStatus, errorStatus.ToString())
    {
    }

    public Exception(ErrorStatus errorStatus, string message)
      : base(message)
    {
      m_status = errorStatus;
    }

    public ErrorStatus ErrorStatus { get { return m_status; } }
  }
}
