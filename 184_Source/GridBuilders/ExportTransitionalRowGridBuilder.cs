/*
 * Configures the read-only grid that lists the transitional rows of a CDS worksheet export, with
 * one column per property of TransitionalRowViewObject. ConfigureColumns registers each column
 * through the adapter's fluent chain: a caption from Resources, the bound member name, a numeric
 * third argument, default position and visibility, a left lock for the first three columns, and
 * CreateColumn to finish. ConfigureGridSettings then sets grid-wide switches on the same
 * GridViewAdapter: one selected row at a time, no border, no cell editing and no saved layout.
 * Both methods override hooks of SequoiaEntityGridBuilderBase and change nothing but that
 * inherited adapter.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
    using CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Keeps no fields of its own; every setting is written to the GridViewAdapter inherited from
    /// SequoiaEntityGridBuilderBase, so the grid's behaviour is set entirely by the two overrides
    /// below.
    /// </summary>
    public class ExportTransitionalRowGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column takes its member name from a lambda over TransitionalRowViewObject rather
        /// than a string literal, so renaming or removing a property breaks the build here instead
        /// of leaving a column bound to a name that no longer exists.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Header area
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowLineNumberColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.LineNumber), 60).DefaultPosition(100).DefaultVisible(true).LockColumn(FixedPosition.Left).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowItemNumberColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ItemNumber), 60).DefaultPosition(200).DefaultVisible(true).LockColumn(FixedPosition.Left).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowWorksheetReferenceColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.WorksheetReference), 120).DefaultPosition(300).DefaultVisible(true).LockColumn(FixedPosition.Left).CreateColumn();
            // From the order number onwards no column is locked, and each DefaultPosition is
            // higher than the one before it, so the order written here matches the default
            // position order.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowOrderNumberColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.OrderNumber), 100).DefaultPosition(400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowProductColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ProductCode), 120).DefaultPosition(500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowSkuColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Sku), 120).DefaultPosition(600).DefaultVisible(true).CreateColumn();
            // Positions 620 and 680 fall between 600 and 700, just as 850 and 1150 later fall
            // between round hundreds, which leaves spare numbers for placing a new column between
            // two neighbours without renumbering the rest.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowDestinationCountryColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.DestinationCountry), 40).DefaultPosition(620).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowDispatchCountryColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.DispatchCountry), 40).DefaultPosition(680).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowGoodsDescriptionColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.GoodsDescription), 200).DefaultPosition(700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCommodityCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.CommodityCode), 120).DefaultPosition(800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAddtionalCommodityCodesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalCommodityCodes), 200).DefaultPosition(850).DefaultVisible(true).CreateColumn();
            // GrossMass at 1000 and NetMass at 1200 are separated by ProcedureCode and
            // AdditionalProcedureCodes, so the two mass columns are not adjacent by default.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowGrossMassColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.GrossMass), 120).DefaultPosition(1000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowProcedureCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ProcedureCode), 100).DefaultPosition(1100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAddtionalProcedureCodesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalProcedureCodes), 200).DefaultPosition(1150).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowNetMassColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.NetMass), 120).DefaultPosition(1200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowQuantityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Quantity), 70).DefaultPosition(1300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCurrencyColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Currency), 70).DefaultPosition(1400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowUnitPriceColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.UnitPrice), 70).DefaultPosition(1500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowStatisticalValueColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.StatisticalValue), 110).DefaultPosition(1600).DefaultVisible(true).CreateColumn();
            // Consignor columns take positions 1700 to 2200 and consignee columns 2300 to 2800,
            // each block in the same field order of ID, name, street, city, post code and country.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsignorIdColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsignorId), 120).DefaultPosition(1700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsignorNameColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsignorName), 120).DefaultPosition(1800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsignorStreetColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsignorStreet), 120).DefaultPosition(1900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsignorCityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsignorCity), 120).DefaultPosition(2000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsignorPostCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsignorPostCode), 80).DefaultPosition(2100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsignorCountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsignorCountry), 40).DefaultPosition(2200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsigneeIdColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsigneeId), 120).DefaultPosition(2300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsigneeNameColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsigneeName), 120).DefaultPosition(2400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsigneeStreetColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsigneeStreet), 120).DefaultPosition(2500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsigneeCityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsigneeCity), 120).DefaultPosition(2600).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsigneePostCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsigneePostCode), 80).DefaultPosition(2700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowConsigneeCountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ConsigneeCountry), 40).DefaultPosition(2800).DefaultVisible(true).CreateColumn();
            // Position jumps from 2800 to 3700 here and from 3800 to 4000 two lines below, so the
            // last four columns stay after the party blocks even if new columns are given
            // positions inside those gaps.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowDocumentsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Documents), 200).DefaultPosition(3700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAdditionInformationStatemetnsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalInformationStatements), 200).DefaultPosition(3800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPackagesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Packages), 150).DefaultPosition(4000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPreviousDocumentsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.PreviousDocuments), 200).DefaultPosition(4100).DefaultVisible(true).CreateColumn();
      }
        /// <summary>
        /// Every flag here is set to a fixed value that depends on neither the columns nor the
        /// data, so the grid behaves the same whatever rows it is given.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Layout stuff
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;

            // Data stuff
            this.GridViewAdapter.ReadOnly = true;
            // Best-fit options are switched off here, whereas the two editable child grids switch
            // them on.
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;     // don't save column layouts for this grid
        }
    }
}
