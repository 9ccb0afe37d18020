namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public delegate void BeginWblockSelectedObjectsEventHandler(object sender, BeginWblockSelectedObjectsEventArgs e);
}
