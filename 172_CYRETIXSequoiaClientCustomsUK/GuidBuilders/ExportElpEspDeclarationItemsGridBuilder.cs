/*
 * Builds an editable grid of export declaration items, with columns bound to DeclarationItem
 * properties. The constructor stores the Unity container, which is passed to the commodity-code
 * and CPC repository handlers. It also starts an empty map of lookup edit settings, which callers
 * fill through AddLookupEditColumnSetting. ConfigureColumns reads the "CustomsProcedureCode" entry
 * from that map, so that entry must be added before the columns are configured. Every column
 * except the item number is editable, the numeric columns carry regex masks, and three of them
 * show footer sums. The grid allows new rows on the down arrow but no sorting, filtering, grouping
 * or column customisation.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using DevExpress.Data;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Builds the grid for export declaration items
    /// </summary>
    public class ExportElpEspDeclarationItemsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        /// <summary>
        /// Gets the lookup edit column settings.
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportElpEspDeclarationItemsGridBuilder" /> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public ExportElpEspDeclarationItemsGridBuilder(IUnityContainer unityContainer)
        {
            this.UnityContainer = unityContainer;
            // Starts empty. Keys are names supplied by callers, and the CPC column later looks up
            // the "CustomsProcedureCode" key.
            this.LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Adds the lookup edit column settings.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="lookupEditColumnSettings">The lookup edit column setting.</param>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // Dictionary.Add throws ArgumentException if the name is already present, and throws
            // on a null name. Each name can therefore be registered once per builder instance.
            this.LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            var di = EntityPropertyDescriptors.DeclarationItem;

            // The item number is the only column marked read-only, and it is the narrowest at 30.
            this.GridViewAdapter
                .AddColumn(Resources.ExportDeclarationItemsItemNumberColumnCaption, di.ItemNumber.Name, 30)
                .DefaultPosition(0)
                .ReadOnly()
                .CreateColumn();

            // The repository handler is built from the stored Unity container and is attached as
            // the editor repository for the commodity code cell.
            this.GridViewAdapter
                .AddColumn(Resources.ExportDeclarationItemsCommodityCodeColumnCaption, di.TaricCommodityCode.Name, 80)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Repository(new ExportCommodityCodeRepositoryHandler(this.UnityContainer))
                .CreateColumn();

            // The pattern accepts 1 to 280 characters: uppercase A–Z, digits, space, the listed
            // punctuation, CR and LF. For example, "STEEL BOLTS, M8" matches, but "Steel bolts"
            // fails because lowercase letters are outside the set, and 281 characters fails the
            // length limit.
            this.GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsGoodsDescriptionColumnCaption, di.GoodsDescription.Name, 300)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\r\n]{1,280}$")
                .DefaultPosition(20)
                .ReadOnly(false)
                .CreateColumn();

            // Indexing the dictionary throws KeyNotFoundException if AddLookupEditColumnSetting
            // was not first called with "CustomsProcedureCode". The handler also receives the
            // flags true and false, whose meaning is defined in CpcCodeRepositoryHandler.
            this.GridViewAdapter.AddColumn(Resources.ExportDeclarationItemsCpcColumnCaption, di.CustomsProcedureCode.Name, 75)
                .DefaultPosition(30)
                .ReadOnly(false)
                .Repository(new CpcCodeRepositoryHandler(this.UnityContainer, true, false))
                .SetLookupEditColumnSettings(this.LookupEditColumnSettings["CustomsProcedureCode"])
                .CreateColumn();

            // The mask allows 1 to 10 integer digits, optionally followed by a point and 1 or 2
            // decimals. "1500", "1500.5" and "1500.50" match, while "1500.", "1500.505" and "-5"
            // do not. The footer sum uses N2, so a total of 1234.5 appears as 1,234.50 under a
            // culture with comma grouping.
            this.GridViewAdapter
                .AddColumn(Resources.ExportDeclarationItemsItemPriceColumnCaption, di.ItemPrice.Name, 100)
                .DefaultPosition(35)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                .Summary(SummaryItemType.Sum, @"{0:N2}")
                .CreateColumn();

            // Uses the same mask and N2 sum as item price. Position 40 places it after item price
            // at 35 and before net mass at 50.
            this.GridViewAdapter
                .AddColumn(Resources.ExportDeclarationItemsStatisticalValueColumnCaption, di.StatisticalValue.Name, 100)                
                .DefaultPosition(40)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                .Summary(SummaryItemType.Sum, @"{0:N2}")
                .CreateColumn();

            // Mass allows 1 to 11 integer digits and up to 3 decimals, for example "12.345". The
            // footer sum uses N3 to match that precision, so 12.3 shows as 12.300.
            this.GridViewAdapter
                .AddColumn(Resources.ExportDeclarationItemsNetMassColumnCaption, di.NetMass.Name, 100)
                .DefaultPosition(50)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .Summary(SummaryItemType.Sum, @"{0:N3}")
                .CreateColumn();

            // Uses the same 11-digit, 3-decimal mask as net mass but has no footer summary.
            // Position 70 leaves a gap after net mass at 50.
            this.GridViewAdapter
                .AddColumn(Resources.ExportDeclarationItemsSupplementaryUnitsColumnCaption, di.SupplementaryUnits.Name, 80)
                .DefaultPosition(70)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Unlike the list and lookup builders in this folder, this grid is editable and shows
            // a border. Sorting, column customisation and filtering are all switched off.
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // New rows can be started with the down arrow key, which fits with the grid-level
            // ReadOnly = false set above.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
