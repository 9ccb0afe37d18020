namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDb::Planarity")]
  public enum Planarity
  {
    NonPlanar = 0,
    Planar = 1,
    Linear = 2
  }
}
