/*
 * Defines a read-only grid of receipt summary rows. Column field names come from
 * IReceiptSummaryDataRow member expressions rather than string literals.
 */
namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using Common = CYRETIX.Common;
  #region Using Directives

  using CYRETIX.Sequoia.Client.Erts.Properties;
  using CYRETIX.Sequoia.Client.Erts.ReceiptsSummary;

  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
  
  #endregion
  
  public class SplitReceiptSummaryGridBuilder : GridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      GridViewAdapter
        .AddColumn(Resources.ReceiptReference, Common.Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.Reference), 80)
        .DefaultPosition(10)
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.ConsignmentSplitCaption, Common.Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.SplitReference), 45)
        .DefaultPosition(30)
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.Received, Common.Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.Received), 60)
        .DefaultPosition(40)
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.ReceivedBy, Common.Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.ReceivedBy), 120)
        .DefaultPosition(50)
        .CreateColumn();

      // The DateTime mask with the "g" pattern shows the general short date followed by the short
      // time, in the current culture.
      GridViewAdapter
        .AddColumn(Resources.ReceivedOn, Common.Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.ReceivedOn), 120)
        .DefaultPosition(60)
        .Mask(CYRETIXMaskType.DateTime, "g")
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.Comments, Common.Utilities.GetMemberName<IReceiptSummaryDataRow>(x => x.Comments), 120)
        .DefaultPosition(70)
        .CreateColumn();

    }

    /// <summary>
    /// Read-only, borderless and single-row select, with no grouping or filtering. Its context menu
    /// is looked up by the receiptSummary URI.
    /// </summary>
    protected override void ConfigureGridSettings()
    {
      GridViewAdapter.AllowGroupBy = false;
      GridViewAdapter.AllowMultipleRowSelect = false;
      GridViewAdapter.ShowBorder = false;
      GridViewAdapter.ReadOnly = true;
      GridViewAdapter.AllowColumnFiltering = false;
      GridViewAdapter.ContextMenuUri = "contextMenu://receiptSummary";
    }
  }
}
