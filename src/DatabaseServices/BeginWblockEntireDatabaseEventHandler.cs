namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public delegate void BeginWblockEntireDatabaseEventHandler(object sender, BeginWblockEntireDatabaseEventArgs e);
}
