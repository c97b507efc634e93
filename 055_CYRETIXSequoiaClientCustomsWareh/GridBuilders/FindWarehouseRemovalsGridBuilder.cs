/*
 * Sets up a read-only, multi-select grid that lists warehouse stock removals, with one column per
 * property of FindWarehouseRemovalsViewObject. ConfigureColumns adds twenty-seven columns, each
 * with a localised caption, a bound member name, a pixel width, default visibility and a default
 * position. ConfigureGridSettings then turns on sorting, column customisation with saving of those
 * changes, and a named context menu. Both methods only configure the shared GridViewAdapter
 * inherited from SequoiaEntityGridBuilderBase, and neither holds any state of its own.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    /// <summary>
    /// Overrides the two configuration hooks of SequoiaEntityGridBuilderBase; every setting goes
    /// through the inherited GridViewAdapter.
    /// </summary>
    public class FindWarehouseRemovalsGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column is built by the same chain: AddColumn with caption, member name and width,
        /// then DefaultVisible, an optional Mask, DefaultPosition, and finally CreateColumn.
        /// Default positions rise in the same order as the calls, from 10 to 280.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The member name comes from a lambda over the view object rather than a string
            // literal, so renaming or removing the property breaks the build instead of silently
            // unbinding the column.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderStockRemovalReferenceColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.StockRemovalReference), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(10)
                .CreateColumn();

            // No column uses position 20, so Owner at 30 is the second default position.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderOwnerColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.Owner), width: 150)
                .DefaultVisible(true)
                .DefaultPosition(30)
                .CreateColumn();

            // Depositor takes 35, between Owner at 30 and RemovalQuantity at 40.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderDepositorColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.Depositor), width: 150)
                .DefaultVisible(true)
                .DefaultPosition(35)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderRemovalQuantityColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.RemovalQuantity), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(40)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderRemovalCustomerColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.RemovalCustomer), width: 150)
                .DefaultVisible(true)
                .DefaultPosition(50)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderRemovalCpcCodeColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.RemovalCpcCode), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(60)
                .CreateColumn();

            // RemovalDate gets no Mask call, unlike TimeFinalised below, so it shows with whatever
            // default formatting the adapter applies.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderRemovalDateColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.RemovalDate), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(70)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderDestinationCountryColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.DestinationCountry), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(80)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderCustomerRemovalReferenceColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.CustomerRemovalReference), width: 150)
                .DefaultVisible(true)
                .DefaultPosition(90)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderDutyStatusColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.DutyStatus), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderStateColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.State), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(110)
                .CreateColumn();

            // This is the only column here with a mask: a date-time mask using the "g" format
            // string.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderTimeFinalisedColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.TimeFinalised), width: 120)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTimeMask, "g")
                .DefaultPosition(120)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderStockLotNumberColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.StockLotNumber), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(130)
                .CreateColumn();

            // The caption resource is named StockNumber but the column binds StockHeaderNumber; a
            // search for one name will not find the other.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderStockNumberColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.StockHeaderNumber), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(140)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderEpuColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.Epu), width: 70)
                .DefaultVisible(true)
                .DefaultPosition(150)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderEntryNumberColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.EntryNumber), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(160)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderEntryDateColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.EntryDate), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(170)
                .CreateColumn();

            // The Mrn caption binds MovementReferenceNumber, so the caption name and the member
            // name differ here as well.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderMrnColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.MovementReferenceNumber), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(180)
                .CreateColumn();

            // ProductCode and Description are the widest columns at 180 and take positions 190 and
            // 195, so they sit next to each other by default.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderProductCodeColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.ProductCode), width: 180)
                .DefaultVisible(true)
                .DefaultPosition(190)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.Description), width: 180)
                .DefaultVisible(true)
                .DefaultPosition(195)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderSerialNumberColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.SerialNumber), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(200)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderSkuColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.Sku), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(205)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderCommodityCodeColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.CommodityCode), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(210)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderOriginCountryColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.OriginCountry), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(220)
                .CreateColumn();

            // The Ducr caption binds DeclarationUcr, and the next column binds that value's part
            // number.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderDucrColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.DeclarationUcr), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(230)
                .CreateColumn();

            // The lambda refers to DeclartionUcrPartNumber, exactly as the view object spells it,
            // so it only compiles while the two spellings match.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderDucrPtNrColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.DeclartionUcrPartNumber), width: 80)
                .DefaultVisible(true)
                .DefaultPosition(240)
                .CreateColumn();

            // The JobReferenceIntoWarehouse caption binds the plain JobReference member.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderJobReferenceIntoWarehouseColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.JobReference), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(250)
                .CreateColumn();

            // StockRemovalCreated has no date-time mask, unlike TimeFinalised.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderStockRemovalCreatedColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.StockRemovalCreated), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(260)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderCreatedByColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.CreatedBy), width: 150)
                .DefaultVisible(true)
                .DefaultPosition(270)
                .CreateColumn();

            // Site is the last column, at the highest default position of 280.
            this.GridViewAdapter.AddColumn(Resources.FindWarehouseRemovalsGridBuilderSiteColumnCaption, Utilities.GetMemberName<FindWarehouseRemovalsViewObject>(x => x.Site), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(280)
                .CreateColumn();
        }

        /// <summary>
        /// These flags fit a search-results list: rows can be sorted and multi-selected but not
        /// edited, and users may rearrange columns and keep their layout.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Multi-row selection lets a context-menu action apply to several removals at once.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            this.GridViewAdapter.ShowBorder = false;
            // The grid is read-only, so no column here needs an edit mask to check input.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is named by a URI string, so it must match the name the menu is
            // registered under.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://findWarehouseRemovalsContextMenu";
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            // Saving customisations only matters because AllowColumnCustomisation is enabled just
            // above.
            this.GridViewAdapter.AllowCustomisationSaving = true;
        }
    }
}
