namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
  using CYRETIX.Sequoia.Common.Lookup;


  /// <summary>
  /// The ProductLookup interface defines the methods (in this case just one) for performing product lookups for Worksheet rows.
  /// </summary>
  public interface IProductLookupController
  {
    /// <summary>
    /// Performs a lookup, either showing a browse dialog, or if only one result - no dialog is shown.
    /// </summary>
    /// <param name="filter">
    /// The default filter to use when showing the dialog (and also for the query). The filter 
    /// profile is used to determine the query to use (e.g. Imports).
    /// </param>
    /// <param name="worksheetHeader">
    /// The worksheet header.
    /// </param>
    /// <param name="worksheetRow">
    /// The Worksheet Row for which this lookup is being performed (so that updated values can
    /// be set in the row).
    /// </param>
    /// <param name="alwaysShowDialog">
    /// Always show the product lookup dialog even if only one product is found in the query. 
    /// </param>
    void LookupProduct(string filter, Header worksheetHeader, Row worksheetRow, bool alwaysShowDialog);

    /// <summary>
    ///  Handles row changed events. Used so the lookup controller knows when we want to get new default print name/descriptions. 
    /// </summary>
    /// <param name="sender"> The Row element relating to the changed. </param>
    /// <param name="eventArgs"> Arguments recording the changed event. </param>
    void RowPropertyChangedHandler(object sender, PropertyChangedEventArgs eventArgs);

    /// <summary>
    /// The ProductUpdated event will be raised when a product has been updated, 
    /// so e.g. the grid can be refreshed.
    /// </summary>
    event EventHandler ProductUpdated;
  }
}
