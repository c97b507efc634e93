/*
 * Defines the columns and settings of a read-only worksheet list grid whose rows are
 * AvailableWorksheetRow objects, with only one row selectable at a time. Most columns bind to row
 * properties. Their field names come from Utilities.GetMemberName lambdas, so a renamed property
 * breaks the build instead of silently emptying a column. Two unbound columns take their content
 * from converters instead. AvailableWorksheetsListGridBuilder extends this class: it calls
 * ConfigureColumns first and then adds its own columns, and it replaces the grid settings.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.DataConverters;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared;
using CYRETIX.Sequoia.Client.WorksheetShared.DataConverters;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    /// <summary>
    /// Use this grid builder when returning a list of worksheet data
    /// </summary>
    internal class AvailableWorksheetListGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// The default positions are spaced out, which leaves room for a subclass to place columns
        /// between them. AvailableWorksheetsListGridBuilder puts its Use column at 75, between Used
        /// (50) and Created On (100), and its Finalise column at 150. Position 1000 is not used by
        /// any column.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The "G" mask is the standard general date and long time pattern, so both the date
            // and the time of creation are shown.
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.CreatedOn), 100).DefaultPosition(100).Mask(CYRETIXMaskType.DateTime, "G").CreateColumn();
            // This column is named by a fixed string because no row property backs it. Its image
            // comes from UsedOnDeclarationIconDataConverter. The column cannot be edited, filtered
            // or removed.
            GridViewAdapter.AddColumn("Used","UnboundWorksheetRowStatusColumn", 50).DefaultPosition(50).UnboundImageConverter(new UsedOnDeclarationIconDataConverter()).ReadOnly(true).AllowFilter(false).PreventColumnRemoval(true).CreateColumn();            
            GridViewAdapter.AddColumn(Resources.WorksheetReferenceColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.WorksheetReference), 100).DefaultPosition(200).CreateColumn();
            GridViewAdapter.AddColumn(Resources.TypeColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.WorksheetType), 60).DefaultPosition(300).CreateColumn();
            // This column is unbound, and its text is produced by CustomerDataConverter for each
            // AvailableWorksheetRow. Any constraint the converter places on its type argument must
            // therefore hold for AvailableWorksheetRow.
            GridViewAdapter.AddColumn(Resources.CustomerColumnCaption, "UnboundWorksheetCustomerColumn", 200).DefaultPosition(350).UnboundConverter(new CustomerDataConverter<AvailableWorksheetRow>()).CreateColumn();
            GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.InvoiceNumber), 100).DefaultPosition(400).CreateColumn();
            GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.PurchaseOrderNumber), 100).DefaultPosition(500).CreateColumn();
            // The shipment, transport and audit columns are hidden by default, but they stay
            // available to the user.
            GridViewAdapter.AddColumn(Resources.ShipmentDateColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.ShipmentDate), 80).DefaultPosition(600).Mask(CYRETIXMaskType.DateTime, "G").DefaultVisible(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.ShipmentMaster), 150).DefaultPosition(700).DefaultVisible(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.ShipmentHouse), 150).DefaultPosition(800).DefaultVisible(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.TransportIdColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.TransportIdentifier), 150).DefaultPosition(900).DefaultVisible(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.IncoTermColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.IncoTerm), 40).DefaultPosition(1100).CreateColumn();
            GridViewAdapter.AddColumn(Resources.IncoTermLocationColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.IncoTermLocation), 100).DefaultPosition(1200).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.CreatedBy), 100).DefaultPosition(1300).DefaultVisible(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.ModifiedOn), 100).DefaultPosition(1400).DefaultVisible(false).Mask(CYRETIXMaskType.DateTime, "G").CreateColumn();
            GridViewAdapter.AddColumn(Resources.ModifiedByColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.ModifiedBy), 100).DefaultPosition(1500).DefaultVisible(false).CreateColumn();
        }

        /// <summary>
        /// This grid allows one selected row at a time, cannot be edited, has no border and offers
        /// no best-fit options.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
