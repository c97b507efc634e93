/*
 * Declares the columns and behaviour of a grid of favourite declaration items. ConfigureColumns
 * defines eight visible columns, each bound by a plain field-name string. ConfigureGridSettings
 * keeps the grid read-only with single-row selection. Both methods override hooks of
 * SequoiaEntityGridBuilderBase and act only through its GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class CdsDeclarationItemFavouritesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Field names such as "CommodityCode" are plain strings, so the compiler does not
            // check them against the bound rows, and a misspelt name is not caught at build time.
            // Default positions step by 100, from 100 to 800. That leaves room to slot a new
            // column between two others, for example at 150 between this column and the goods
            // description.
            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderCommodityColumnCaption, "CommodityCode", 90)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderGoodsDescriptionColumnCaption, "GoodsDescription", 200)
               .DefaultPosition(200)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderProcedureCodeColumnCaption, "FullProcedureCode", 95)
               .DefaultPosition(300)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderPreferenceColumnCaption, "Preference", 50)
               .DefaultPosition(400)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderOriginColumnCaption, "OriginCountry", 50)
               .DefaultPosition(500)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderCountryOfPrefOriginColumnCaption, "CountryOfPreferentialOrigin", 100)
               .DefaultPosition(600)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderDispatchColumnCaption, "DispatchCountry", 60)
               .DefaultPosition(700)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemFavouritesGridBuilderDestinationColumnCaption, "DestinationCountry", 65)
               .DefaultPosition(800)
               .DefaultVisible(true)
               .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Besides making the grid read-only, these settings switch off grouping, filter
            // editing, column filtering, best-fit options and context menus, and allow only one
            // row to be selected at a time.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowColumnFiltering = false;
        }
    }
}
