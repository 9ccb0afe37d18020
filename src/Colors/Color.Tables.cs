namespace Teigha.Colors
{
  // Shell of the members the tables call; src/Colors/Color.cs holds the same two members.
  public sealed partial class Color : Teigha.Runtime.DisposableWrapper
  {
    internal unsafe OdCmColor* GetImpObj()
    {
      return (OdCmColor*)UnmanagedObject.ToPointer();
    }

    internal Color(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
