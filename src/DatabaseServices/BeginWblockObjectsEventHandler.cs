namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public delegate void BeginWblockObjectsEventHandler(object sender, BeginWblockObjectsEventArgs e);
}
