namespace Teigha.DatabaseServices
{
  public partial class Polyline
  {
  }
}
