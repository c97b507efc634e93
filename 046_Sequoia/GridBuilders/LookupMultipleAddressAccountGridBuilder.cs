/*
 * Configures a single-column, read-only grid that shows AccountAddressViewObject.FormattedAddress
 * for choosing an account address. Its settings turn off grouping, filtering, best-fit options,
 * context menus and multi-row selection.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.ViewObjects;

    public class LookupMultipleAddressAccountGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // This is the only column, so it gets the large argument of 500. Position 100 has no
            // other column to be ordered against.
            this.GridViewAdapter.AddColumn(Resources.LookupMultipleAddressAccountGridBuilderAddressColumnCaption,
                                           Utilities.GetMemberName<AccountAddressViewObject>(x => x.FormattedAddress), 500)
                                           .DefaultPosition(100)
                                           .DefaultVisible(true)
                                           .CreateColumn();
        }

        /// <summary>
        /// Because multi-row selection is off, the grid allows only one address row to be selected
        /// at a time.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.DisableContextMenus = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
