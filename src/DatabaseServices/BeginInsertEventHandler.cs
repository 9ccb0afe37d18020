namespace Teigha.DatabaseServices {
  /// <summary>
  ///
  /// </summary>
  public delegate void BeginInsertEventHandler(object sender, BeginInsertEventArgs e);
}
