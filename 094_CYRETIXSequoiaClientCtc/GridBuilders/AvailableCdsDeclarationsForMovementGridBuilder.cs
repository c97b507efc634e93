/*
 * Sets up a grid for picking CDS declarations: a selection column followed by four read-only
 * reference columns. It overrides the two configuration hooks of SequoiaEntityGridBuilderBase.
 * ConfigureColumns adds columns to GridViewAdapter with DefaultPosition rising in steps of 100,
 * and ConfigureGridSettings sets grid-wide flags on the same adapter.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class AvailableCdsDeclarationsForMovementGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // IsSelected has an empty caption and is the only column marked ReadOnly(false). It pairs
      // with the grid-level ReadOnly = false set in ConfigureGridSettings, while each reference
      // column is marked ReadOnly(true).
      GridViewAdapter.AddColumn(string.Empty, "IsSelected", 30)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .ReadOnly(false)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableCdsDeclarationsForMovementGridBuilderLrnColumnCaption, "LocalReferenceNumber", 100)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableCdsDeclarationsForMovementGridBuilderMrnColumnCaption, "MovementReferenceNumber", 100)
        .DefaultPosition(300)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableCdsDeclarationsForMovementGridBuilderDucrColumnCaption, "DeclarationUcr", 100)
        .DefaultPosition(400)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableCdsDeclarationsForMovementGridBuilderTraderReferenceColumnCaption, "TraderReference", 100)
        .DefaultPosition(500)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Multiple-row selection, filtering, sorting and grouping are on, while column customisation
      // and saving of customisations are off.
      GridViewAdapter.AllowMultipleRowSelect = true;
      GridViewAdapter.ShowBorder = true;
      GridViewAdapter.ShowRecordIndicator = false;
      GridViewAdapter.ReadOnly = false;
      GridViewAdapter.AllowColumnFiltering = true;
      GridViewAdapter.AllowBestFitOptions = true;
      GridViewAdapter.AllowColumnCustomisation = false;
      GridViewAdapter.AllowSort = true;
      GridViewAdapter.AllowCustomisationSaving = false;
      GridViewAdapter.AllowGroupBy = true;
    }
  }
}
