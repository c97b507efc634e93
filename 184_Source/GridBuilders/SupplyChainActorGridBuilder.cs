/*
 * Configures the editable child grid of supply chain actors, with one column each for the Role and
 * Identifier of SupplyChainActorViewObject. Its columns, masks and settings match
 * FiscalReferenceGridBuilder line for line, yet the two classes share no code, so a change made in
 * one is not picked up by the other.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    using CdsWorksheetViewObjects = CdsWorksheetEditor.ViewObjects;

    public class SupplyChainActorGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Supply chain header columns
            this.GridViewAdapter.AddColumn(Resources.SupplyChainActorRoleColumnCaption, Utilities.GetMemberName<CdsWorksheetViewObjects.SupplyChainActorViewObject>(x => x.Role), 60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,3}$")
                .CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.SupplyChainActorIdentifierColumnCaption, Utilities.GetMemberName<CdsWorksheetViewObjects.SupplyChainActorViewObject>(x => x.Identifier), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,17}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Layout stuff
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            
            // The record indicator is hidden, as in the fiscal reference grid.
            this.GridViewAdapter.ShowRecordIndicator = false;

            // Data stuff
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;  // Only best fit will be shown as an option - we do not save column layouts for this child grid
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;     // don't save column layouts for this grid
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
