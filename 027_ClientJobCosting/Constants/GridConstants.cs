namespace CYRETIX.Sequoia.Client.JobCosting.Constants {

  /// <summary>
  /// The grid constants.
  /// </summary>
  public class GridConstants {
    #region Constants

    /// <summary>
    /// The unbound removal date.
    /// </summary>
    public const string UnboundRemovalDate = "UnboundRemovalDate";
    /// <summary>
    /// The unbound transfer batch status
    /// </summary>
    public const string UnboundTransferBatchStatusColumn = "UnboundTransferBatchStatus";
    #endregion
  }
}
