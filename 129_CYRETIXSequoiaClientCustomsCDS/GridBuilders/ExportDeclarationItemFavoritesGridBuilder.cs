/*
 * Declares a read-only grid of favourite export items with seven columns, each bound by a
 * field-name string, covering commodity codes, goods description, procedure codes and countries.
 * Like the declaration item favourites grid, it allows a single selected row and turns off
 * grouping, filter editing, best-fit options and context menus. In addition, it allows column
 * customisation and saving it.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class ExportDeclarationItemFavoritesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Captions come from the ItemFavouritesLookup resources, not the ItemFavourites ones
            // used by the declaration item favourites grid, so the two grids can be relabelled
            // separately.
            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderCommodityColumnCaption, "CommodityCode", 110)
               .DefaultPosition(100)
               .DefaultVisible(true)
               .CreateColumn();

            // "CommodityAdditionalCodes" and, further down, "PartialAdditionalProcedureCodes" are
            // plain strings. They must match the row properties exactly, which the compiler does
            // not check.
            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderAdditionalCommodityCodesColumnCaption, "CommodityAdditionalCodes", 200)
               .DefaultPosition(200)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderGoodsDescriptionColumnCaption, "GoodsDescription", 230)
               .DefaultPosition(300)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderProcedureCodeColumnCaption, "FullProcedureCode", 100)
               .DefaultPosition(400)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderAdditionalProcedureCodeColumnCaption, "PartialAdditionalProcedureCodes", 200)
               .DefaultPosition(500)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderDispatchCountryColumnCaption, "OriginCountry", 80)
               .DefaultPosition(600)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesLookupGridBuilderDestinationCountryColumnCaption, "DestinationCountry", 90)
               .DefaultPosition(700)
               .DefaultVisible(true)
               .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
            // Column customisation is allowed and customisation saving is on. The editable
            // reference data element grid also allows customising but has saving off.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowCustomisationSaving = true;
        }
    }
}
