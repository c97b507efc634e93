/*
 * Configures a two-column, read-only lookup grid of warehouse sites bound to IWarehouseSiteLookup,
 * showing the short code and then the name. ConfigureColumns builds the columns with the same
 * fluent GridViewAdapter chain as the other grid builders, and ConfigureGridSettings restricts the
 * grid to viewing and single selection.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    using System.Linq.Expressions;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    using global::System.Windows.Forms;

    /// <summary>
    /// Supplies the grid builder with the description of the columns in the grid
    /// </summary>
    public class WarehouseSiteLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// The short code at position 0 comes before the name at 10. The name is given 300 width
        /// against 75 because it is the longer text.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // add the shortcode column
            this.GridViewAdapter.AddColumn(Resources.WarehouseSiteShortCodeColumnCaption, Utilities.GetMemberName<IWarehouseSiteLookup>((Expression<System.Func<IWarehouseSiteLookup, object>>)(x => x.ShortCode)), 75)
                .DefaultPosition(0)
                .CreateColumn();

            // add the name column
            this.GridViewAdapter.AddColumn(Resources.WarehouseSiteNameColumnCaption, Utilities.GetMemberName<IWarehouseSiteLookup>((Expression<System.Func<IWarehouseSiteLookup, object>>)(x => x.Name)), 300)
                .DefaultPosition(10)
                .CreateColumn();
        }

        /// <summary>
        /// Sets the grid's options so that it only displays and selects sites.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // The grid is read-only, with grouping, filter editing, column filtering, best fit
            // options and context menus all disabled, so it cannot be edited or rearranged.
            this.GridViewAdapter.ReadOnly = true;
            
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.DisableContextMenus = true;
            // Single selection means at most one site row is selected at a time.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
        }

        #endregion
    }
}
