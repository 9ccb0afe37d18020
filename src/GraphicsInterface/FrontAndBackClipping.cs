namespace Teigha.GraphicsInterface
{
  /// <summary>Whether a viewport clips at its front and back planes, and where they are.</summary>
  public partial struct FrontAndBackClipping
  {
    internal bool m_clipFront;
    internal bool m_clipBack;
    internal double m_front;
    internal double m_back;

    public FrontAndBackClipping(bool clipFront, bool clipBack, double front, double back)
    {
      m_clipFront = clipFront;
      m_clipBack = clipBack;
      m_front = front;
      m_back = back;
    }
  }
}
