namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public delegate void BeginWblockBlockEventHandler(object sender, BeginWblockBlockEventArgs e);
}
