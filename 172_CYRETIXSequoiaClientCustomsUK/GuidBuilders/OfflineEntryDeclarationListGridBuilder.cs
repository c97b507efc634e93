/*
 * Defines the columns and grid options for a list of offline entry declarations, whose rows are
 * OfflineEntryListViewObject. ConfigureColumns adds nine columns through AddColumn…CreateColumn
 * chains: six are bound by property name and three are unbound and filled by converters.
 * ConfigureGridSettings sets the same four flags as the main declaration list but a different
 * context menu URI.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class OfflineEntryDeclarationListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Positions run from 0 to 80 in steps of 10, in declaration order. No column here calls
        /// ReadOnly or DefaultVisible, so the only read-only setting in this builder is the
        /// grid-wide one in ConfigureGridSettings.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The UCR is unbound and produced by ListOfflineEntryUcrGridDataConverter, while the
            // part number beside it at position 10 is bound directly to PartNumber.
            GridViewAdapter.AddColumn(Resources.OfflineEntryUcrColumnCaption, "UnboundConsignmentReferenceColumn", 285)
                .DefaultPosition(0)
                .UnboundConverter(new ListOfflineEntryUcrGridDataConverter())
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.OfflineEntryUcrPartColumnCaption, Utilities.GetMemberName<OfflineEntryListViewObject>(x => x.PartNumber), 50)
                .DefaultPosition(10)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.OfflineEntryJobReferenceColumnCaption, Utilities.GetMemberName<OfflineEntryListViewObject>(x => x.JobReference), 200)
                .DefaultPosition(20)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.OfflineEntryIcsColumnCaption, Utilities.GetMemberName<OfflineEntryListViewObject>(x => x.IcsCode), 60)
                .DefaultPosition(30)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.OfflineEntryRouteColumnCaption, Utilities.GetMemberName<OfflineEntryListViewObject>(x => x.EntryRoute), 60)
                .DefaultPosition(40)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.OfflineEntrySoeColumnCaption, Utilities.GetMemberName<OfflineEntryListViewObject>(x => x.StatusOfExportEntry), 60)
                .DefaultPosition(50)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.OfflineEntryLocationColumnCaption, "UnboundGoodsLocationColumn", 110)
                .DefaultPosition(60)
                .UnboundConverter(new ListOfflineEntryGoodsLocationDataConverter())
                .CreateColumn();
            // At 475, the status column has the largest size value in this builder.
            GridViewAdapter.AddColumn(Resources.OfflineEntryStatusColumnCaption, Utilities.GetMemberName<OfflineEntryListViewObject>(x => x.DeclarationStatus), 475)
                .DefaultPosition(70)
                .CreateColumn();
            // The creation date is unbound and filled by
            // ListOfflineEntryCreationDateDataConverter, with no Mask call.
            GridViewAdapter.AddColumn(Resources.OfflineEntryCreationDateColumnCaption, "UnboundCreationDateTimeColumn", 145)
                .DefaultPosition(80)
                .UnboundConverter(new ListOfflineEntryCreationDateDataConverter())
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // This URI differs from the one the main declaration list builder sets.
            GridViewAdapter.ContextMenuUri = "contextMenu://offlineDeclarationListContextMenu";
        }
    }
}
