namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
  /// <summary>
  /// The context in which transitional rows are handled.
  /// </summary>
  public enum RowContextEnum
  {
    Full = 0,
    Item = 1,
  }
}
