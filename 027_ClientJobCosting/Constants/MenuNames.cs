namespace CYRETIX.Sequoia.Client.JobCosting.Constants {
  /// <summary>The menu names.</summary>
  /// <remarks>The values must match the uri defined in the main application menu.</remarks>
  public class MenuNames:CYRETIX.Sequoia.Client.Interface.Constants.MenuNames  {
    // ReSharper disable InconsistentNaming
    #region Constants

    /// <summary>
    /// Job Costing Data sub menu uri
    /// </summary>
    public const string JobCostingSubMenuUri = "subMenu://dataMenu//jobCostingMenu";

    /// <summary>
    /// Job Costing Reference Data Menu Page
    /// </summary>
    public const string ReferenceDataSubMenuUri = "subMenu://dataMenu//jobCosting//referenceDataMenu";

    /// <summary>
    /// Job Costing Control Menu Page
    /// </summary>
    public const string JobCostingControlSubMenuUri = "subMenu://dataMenu//jobCosting//jobCostingControlMenu";

    /// <summary>
    /// The job costing new sub menu URI.
    /// </summary>
    public const string JobCostingNewMenu = "subMenu://newJobCostingMenu";

    /// <summary>
    /// The main toolbar URI.
    /// </summary>
    public const string MainToolbarUri = "bar://toolbar";

    /// <summary>
    /// The file new menu URI.
    /// </summary>
    public const string FileNewMenuUri = "subMenu://newMenu";
    #endregion
  }
}
