/*
 * Lays out a read-only grid of saved item favourites with nine visible columns: commodity codes,
 * goods description, procedure codes, preference, and origin and destination countries. Columns
 * are bound by literal field names, and none sets an input mask. Grid settings block grouping,
 * filter editing, best-fit, context menus and multi-row selection. They still let the user
 * rearrange columns and have that arrangement saved.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a <see cref="SequoiaEntityGridBuilderBase"/> class for the import declaration item favorites view.
    /// </summary>
    public class ImportDeclarationItemFavoritesGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configures the grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Field names here are string literals, so the compiler does not check them against
            // the bound object. Renaming a property such as CommodityCode needs the matching
            // string changed here as well. Positions climb from 100 to 900 in call order.
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderCommodityColumnCaption, "CommodityCode", 110).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderAdditionalCommodityCodesColumnCaption, "CommodityAdditionalCodes", 200).DefaultPosition(200).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderGoodsDescriptionColumnCaption, "GoodsDescription", 250).DefaultPosition(300).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderProcedureCodeColumnCaption, "FullProcedureCode", 100).DefaultPosition(400).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderAdditionalProcedureCodeColumnCaption, "PartialAdditionalProcedureCodes", 200).DefaultPosition(500).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderPreferenceCodeColumnCaption, "Preference", 100).DefaultPosition(600).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderOriginCountryColumnCaption, "OriginCountry", 75).DefaultPosition(700).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderPreferenctialOriginCountryColumnCaption, "CountryOfPreferentialOrigin", 100).DefaultPosition(800).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderDestinationCountryColumnCaption, "DestinationCountry", 100).DefaultPosition(900).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // ReadOnly true makes the whole grid display-only, and unlike the editable data
            // element grids, no column here sets a Mask.
            base.GridViewAdapter.ReadOnly = true;
            base.GridViewAdapter.AllowGroupBy = false;
            base.GridViewAdapter.AllowFilterEditing = false;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.DisableContextMenus = true;
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            // Unlike the other settings, column customisation and its saving are both enabled.
            // Users may therefore rearrange columns and have that arrangement kept.
            base.GridViewAdapter.AllowColumnCustomisation = true;
            base.GridViewAdapter.AllowCustomisationSaving = true;
        }
    }
}
