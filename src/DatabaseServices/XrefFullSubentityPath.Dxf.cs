namespace Teigha.DatabaseServices
{
  public partial class XrefFullSubentityPath
  {
    /// <summary>Files the path out: the ids of its objects, each under group code 331 plus the offset.</summary>
    public unsafe void DxfOut(Teigha.DatabaseServices.DxfFiler outputFiler, int groupCodeOffset)
    {
      // The group code offset reaches native code unchanged; zero keeps plain 331.
      Module1.XrefFullSubentPathDxfOut(GetImpObj(), outputFiler.GetImpObj(), groupCodeOffset);
    }
  }
}
