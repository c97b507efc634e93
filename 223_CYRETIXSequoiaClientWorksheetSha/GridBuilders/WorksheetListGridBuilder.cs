/*
 * Builds the column layout and grid options for a list of worksheets by overriding two
 * configuration hooks of SequoiaEntityGridBuilderBase, writing everything through its
 * GridViewAdapter. Bound columns name their WorksheetListViewObject property through a lambda
 * passed to Utilities.GetMemberName, so renaming a property breaks compilation instead of silently
 * leaving a column empty. Three unbound columns use fixed string keys and get their values from
 * converters instead. DefaultPosition values, not the order of the AddColumn calls, set the
 * initial column order. Columns marked DefaultVisible(false) start hidden.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.DataConverters;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.WorksheetShared.GridBuilders {
    public class WorksheetListGridBuilder : SequoiaEntityGridBuilderBase {

        #region Overrides

        /// <summary>
        /// Each column is declared with a fluent chain ending in CreateColumn. Positions mostly
        /// step by 100, with 50, 350 and 1250 slotted between neighbours.
        /// </summary>
        protected override void ConfigureColumns() {
            // The .NET "G" format is the general date with long time, so both the date and the
            // time of creation are shown.
            base.GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.CreatedOn), 100)
                                .DefaultPosition(100).Mask(CYRETIXMaskType.DateTime, "G").CreateColumn();
            // Although this column is added second, position 50 places the status icon before
            // CreatedOn at 100. Its image comes from StatusIconDataConverter rather than a
            // property, and filtering is disabled for it.
            base.GridViewAdapter.AddColumn(Resources.WorksheetRowStatusColumnCaption, "UnboundWorksheetRowStatusColumn", 16)
                                .DefaultPosition(50).UnboundImageConverter(new StatusIconDataConverter()).ReadOnly(true).AllowFilter(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.WorksheetReferenceColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.WorksheetReference), 100)
                                .DefaultPosition(200).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TypeColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.WorksheetType), 60)
                                .DefaultPosition(300).CreateColumn();
            // Position 350 slots the customer between Type at 300 and Invoice at 400. Its value is
            // produced by CustomerDataConverter, closed over the list row type
            // WorksheetListViewObject.
            base.GridViewAdapter.AddColumn(Resources.CustomerColumnCaption, "UnboundWorksheetCustomerColumn", 200)
                                .DefaultPosition(350).UnboundConverter(new CustomerDataConverter<WorksheetListViewObject>()).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.InvoiceNumber), 100)
                                .DefaultPosition(400).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.PurchaseOrderNumber), 100)
                                .DefaultPosition(500).CreateColumn();
            // The shipment, transport and source-data columns from here to position 1000 all start
            // hidden.
            base.GridViewAdapter.AddColumn(Resources.ShipmentDateColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.ShipmentDate), 80)
                                .DefaultPosition(600).Mask(CYRETIXMaskType.DateTime, "G").DefaultVisible(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.ShipmentMaster), 150)
                                .DefaultPosition(700).DefaultVisible(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.ShipmentHouse), 150)
                                .DefaultPosition(800).DefaultVisible(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TransportIdColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.TransportIdentifier), 150)
                                .DefaultPosition(900).DefaultVisible(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.SourceDataColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.SourceDataLocation), 450)
                                .DefaultPosition(1000).DefaultVisible(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.IncoTermColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.IncoTerm), 40)
                                .DefaultPosition(1100).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.IncoTermLocationColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.IncoTermLocation), 100)
                                .DefaultPosition(1200).CreateColumn();
            // Position 1250 places this column between IncoTermLocation at 1200 and CreatedBy at
            // 1300. Its value is produced by WorksheetFinalisedDataConverter, not read from a
            // property.
            base.GridViewAdapter.AddColumn(Resources.FinalisedColumnCaption, "UnboundWorksheetFinalisedColumn", 100)
                                .DefaultPosition(1250).UnboundConverter(new WorksheetFinalisedDataConverter()).CreateColumn();
            // The audit columns for creator, modification time and modifier start hidden.
            // ModifiedOn uses the same "G" mask as CreatedOn.
            base.GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.CreatedBy), 100)
                                .DefaultPosition(1300).DefaultVisible(false).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.ModifiedOn), 100)
                                .DefaultPosition(1400).DefaultVisible(false).Mask(CYRETIXMaskType.DateTime, "G").CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ModifiedByColumnCaption, Utilities.GetMemberName<WorksheetListViewObject>(x => x.ModifiedBy), 100)
                                .DefaultPosition(1500).DefaultVisible(false).CreateColumn();
        }

        /// <summary>
        /// The grid is read-only and lets several rows be selected at once. Row commands are
        /// reached through the context menu named by ContextMenuUri rather than by editing cells.
        /// </summary>
        protected override void ConfigureGridSettings() {
            base.GridViewAdapter.AllowMultipleRowSelect = true;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ReadOnly = true;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
        }

        #endregion

    }
}
