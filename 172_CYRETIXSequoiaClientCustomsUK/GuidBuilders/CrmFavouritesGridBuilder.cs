/*
 * Lays out a read-only grid of CrmItemFavourite rows with six columns: commodity code, goods
 * description, customs procedure code, preference, origin country and destination country. Its
 * settings block editing, grouping, filter editing, best-fit, context menus and multi-row
 * selection. Field names come from lambda expressions over CrmItemFavourite, not from an entity
 * property descriptor as in the other builders here.
 */
#region

using System.Diagnostics.CodeAnalysis;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// The class represents the <see cref="CrmItemFavourite"/> grid builder.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CrmFavouritesGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// The configure columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The lambda refers to the property directly, so removing or renaming CommodityCode
            // breaks the build instead of leaving a stale binding string. Utilities.GetMemberName
            // supplies the name that is passed as the field.
            GridViewAdapter.AddColumn(
                Resources.CrmFavouritesCommodityCodeCaption,
                Utilities.GetMemberName<CrmItemFavourite>(x => x.CommodityCode),
                80)
                .DefaultPosition(10)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CrmFavouritesGoodsDescriptionCaption,
                Utilities.GetMemberName<CrmItemFavourite>(x => x.UnpunctuatedDescription),
                325)
                .DefaultPosition(20)
                .ReadOnly()
                .CreateColumn();

            // From this column on, captions are reused from the import declaration items resources
            // and DefaultVisible is added. The first two columns, at positions 10 and 20, do not
            // call DefaultVisible.
            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsCpcColumnCaption,
                Utilities.GetMemberName<CrmItemFavourite>(x => x.CustomsProcedureCode),
                75)
                .DefaultPosition(30)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsPreferenceCodeColumnCaption,
                Utilities.GetMemberName<CrmItemFavourite>(x => x.Preference),
                75)
                .DefaultPosition(40)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ImportDeclarationItemsOriginCountryColumnCaption,
                Utilities.GetMemberName<CrmItemFavourite>(x => x.OriginCountryCode),
                50)
                .DefaultPosition(50)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CrmFavouritesDestinationCountryCaption,
                Utilities.GetMemberName<CrmItemFavourite>(x => x.DestinationCountryCode),
                50)
                .DefaultPosition(60)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();
        }

        /// <summary>
        /// The configure grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Unlike the lookup grids, this builder does not set AllowColumnFiltering, so it keeps
            // whatever value it had before.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
