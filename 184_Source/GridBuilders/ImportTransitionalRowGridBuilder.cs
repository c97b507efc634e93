/*
 * Configures the read-only grid that lists imported transitional rows. One override registers a
 * column for each chosen TransitionalRowViewObject property, and the other sets grid-wide
 * behaviour. Both act on the same GridViewAdapter inherited from SequoiaEntityGridBuilderBase.
 * Each column comes from one fluent chain that names a caption resource, the bound property, a
 * numeric size, a default position and visibility, and ends with CreateColumn. The class calls
 * neither override itself, so the base class decides when they run; neither keeps any state of its
 * own.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    using global::CYRETIX.Sequoia.Client.CdsWorksheet.Properties;    
    using global::CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData;
    using global::CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using global::CYRETIX.Common;

    /// <summary>
    /// Grid builder for the Transitional Report grid.
    /// </summary>
    public class ImportTransitionalRowGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Registers 48 columns, with DefaultPosition values rising from 100 to 4500 in the same
        /// order as the calls, so reading the list top to bottom gives the default layout. A new
        /// column should take an unused value between its neighbours, as 620 and 680 do between 600
        /// and 700, so it lands where wanted without renumbering the rest.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the bound property from a lambda instead of a string literal. A
            // renamed or removed TransitionalRowViewObject property therefore shows up as a
            // compile error here, not as a stale name.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowLineNumberColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.LineNumber), 60).DefaultPosition(100).DefaultVisible(true).LockColumn(FixedPosition.Left).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowItemNumberColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ItemNumber), 60).DefaultPosition(200).DefaultVisible(true).LockColumn(FixedPosition.Left).CreateColumn();
            // Only the first three columns (line number, item number and worksheet reference) are
            // locked with FixedPosition.Left. The order number column after them is the first
            // without a lock.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowWorksheetReferenceColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.WorksheetReference), 120).DefaultPosition(300).DefaultVisible(true).LockColumn(FixedPosition.Left).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowOrderNumberColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.OrderNumber), 100).DefaultPosition(400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowProductColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ProductCode), 120).DefaultPosition(500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowSkuColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Sku), 120).DefaultPosition(600).DefaultVisible(true).CreateColumn();
            // Every country-code column uses the small size value 40. Destination at 620 and
            // dispatch at 680 sit between SKU at 600 and goods description at 700.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowDestinationCountryColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.DestinationCountry), 40).DefaultPosition(620).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowDispatchCountryColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.DispatchCountry), 40).DefaultPosition(680).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowGoodsDescriptionColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.GoodsDescription), 200).DefaultPosition(700).DefaultVisible(true).CreateColumn();
            // CusCode at 710 falls between goods description at 700 and commodity code at 800. Its
            // caption resource is spelled TransitionalRowCusCodeCodeColumnCaption, so search for
            // that exact name when tracing the header text.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCusCodeCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.CusCode), 100).DefaultPosition(710).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCommodityCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.CommodityCode), 120).DefaultPosition(800).DefaultVisible(true).CreateColumn();
            // Additional commodity codes at 850 sits between commodity code at 800 and origin
            // country at 900. It shares the size value 200 with goods description and most of the
            // trailing columns.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAddtionalCommodityCodesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalCommodityCodes), 200).DefaultPosition(850).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowOriginCountryColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.OriginCountry), 40).DefaultPosition(900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowGrossMassColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.GrossMass), 120).DefaultPosition(1000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowProcedureCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ProcedureCode), 100).DefaultPosition(1100).DefaultVisible(true).CreateColumn();
            // Procedure codes follow the commodity pattern: the main code at 1100, its additional
            // codes at 1150, then net mass at 1200. As a result, gross mass at 1000 and net mass
            // end up on either side of the two procedure columns.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAddtionalProcedureCodesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalProcedureCodes), 200).DefaultPosition(1150).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowNetMassColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.NetMass), 120).DefaultPosition(1200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowQuantityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Quantity), 70).DefaultPosition(1300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCurrencyColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Currency), 70).DefaultPosition(1400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowUnitPriceColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.UnitPrice), 70).DefaultPosition(1500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowStatisticalValueColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.StatisticalValue), 110).DefaultPosition(1600).DefaultVisible(true).CreateColumn();
            // Positions 1700 to 3400 hold three party blocks in the same shape, in the order
            // exporter, seller, buyer. Each block steps by 100 through id, name, street, city,
            // post code and country; for example, exporter runs 1700 to 2200 and seller runs 2300
            // to 2800. A new party field should keep that shape in all three blocks.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowExporterIdColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ExporterId), 120).DefaultPosition(1700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowExporterNameColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ExporterName), 120).DefaultPosition(1800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowExporterStreetColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ExporterStreet), 120).DefaultPosition(1900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowExporterCityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ExporterCity), 120).DefaultPosition(2000).DefaultVisible(true).CreateColumn();
            // The post code and country columns reuse TransitionalRowPostCodeColumnCaption and
            // TransitionalRowCountryCodeColumnCaption in all three party blocks. Those six headers
            // therefore show only two distinct captions and are told apart by the neighbouring
            // name and city columns. Editing either resource changes three headers at once.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPostCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ExporterPostCode), 80).DefaultPosition(2100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.ExporterCountry), 40).DefaultPosition(2200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowSellerIdColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.SellerId), 120).DefaultPosition(2300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowSellerNameColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.SellerName), 120).DefaultPosition(2400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowSellerStreetColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.SellerStreet), 120).DefaultPosition(2500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowSellerCityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.SellerCity), 120).DefaultPosition(2600).DefaultVisible(true).CreateColumn();
            // Seller post code shares the exporter's caption resource. Position 2700 keeps it
            // between seller city at 2600 and seller country at 2800.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPostCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.SellerPostCode), 80).DefaultPosition(2700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.SellerCountry), 40).DefaultPosition(2800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowBuyerIdColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.BuyerId), 120).DefaultPosition(2900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowBuyerNameColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.BuyerName), 120).DefaultPosition(3000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowBuyerStreetColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.BuyerStreet), 120).DefaultPosition(3100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowBuyerCityColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.BuyerCity), 120).DefaultPosition(3200).DefaultVisible(true).CreateColumn();
            // Buyer post code at 3300 is the third use of the shared post code caption, followed
            // by buyer country at 3400.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPostCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.BuyerPostCode), 80).DefaultPosition(3300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowCountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.BuyerCountry), 40).DefaultPosition(3400).DefaultVisible(true).CreateColumn();
            // Positions jump from 3400 to 3700 with nothing at 3500 or 3600. That leaves room to
            // slot a column between the buyer block and documents without moving any other value.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowDocumentsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Documents), 200).DefaultPosition(3700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAdditionInformationStatemetnsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalInformationStatements), 200).DefaultPosition(3800).DefaultVisible(true).CreateColumn();
            // In the trailing group, only taxlines at 180, packages at 150 and containers at 150
            // use a size value other than 200.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowTaxlinesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Taxlines), 180).DefaultPosition(3900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPackagesColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Packages), 150).DefaultPosition(4000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowPreviousDocumentsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.PreviousDocuments), 200).DefaultPosition(4100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAdditionsDeductionsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionsDeductions), 200).DefaultPosition(4200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAdditionalFiscalReferenceColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalFiscalReferences), 200).DefaultPosition(4300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowAdditionalSupplyChainActorsColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.AdditionalSupplyChainActors), 200).DefaultPosition(4400).DefaultVisible(true).CreateColumn();
            // Containers at 4500 holds the highest position, so a column meant to come last needs
            // a value above 4500.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowContainersColumnCaption, Utilities.GetMemberName<TransitionalRowViewObject>(x => x.Containers), 150).DefaultPosition(4500).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// Sets options for the whole grid rather than for any one column, on the same adapter that
        /// ConfigureColumns fills.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Single-row selection means at most one row is selected at a time.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            // The grid is read-only, so the columns registered above display their bound
            // properties rather than edit them here.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
            // Both this flag and AllowBestFitOptions are switched off. Users therefore get neither
            // a saved customisation nor best-fit options, and the sizes and positions given in
            // ConfigureColumns remain the layout the grid is built from.
            this.GridViewAdapter.AllowCustomisationSaving = false;
        }
    }
}
