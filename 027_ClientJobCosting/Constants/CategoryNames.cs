namespace CYRETIX.Sequoia.Client.JobCosting.Constants
{
  using Interface.Constants;

  /// <summary>
  /// The category names.
  /// </summary>
  public class CategoryNames:CYRETIX.Sequoia.Client.Interface.Constants.CategoryNames 
  {
    #region Constants

    /// <summary>
    /// Job Costing Data sub menu uri template that defines the locations of top level job costing menu 
    /// </summary>
    public const string JobCostingDataSubMenu = "subMenu://jobCostingMenu";
  
    /// <summary>
    /// Job Costing Control Reference Data Menu Page
    /// </summary>
    public const string ReferenceDataSubMenu = "subMenu://jobCosting//referenceDataMenu";

    /// <summary>
    /// Job Costing Control sub menu Menu Page
    /// </summary>
    public const string JobCostingControlSubMenu = "subMenu://jobCosting//jobCostingControlMenu";

    /// <summary>The job costing menu name.</summary>
    public const string JobCostingMenu = "JobCostingList";

    #endregion
  }
}
