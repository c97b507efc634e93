/*
 * Sets up the routing grid as a single editable country column on RoutingViewObject rows, with
 * sorting, filtering, grouping, column customisation and multi-row selection all turned off.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.RoutingControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ncts.RoutingControl
{
    /// <summary>
    /// This class is the grid builder for the Routing Control.
    /// </summary>
    public class RoutingGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns in the grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Taking the member name from a lambda rather than a string literal keeps the column
            // binding in step if the Country property is renamed.
            var countryProperty = Utilities.GetMemberName<RoutingViewObject>(x => x.Country);
            // The column is 90 wide, placed first and visible, and its cells are edited through
            // RoutingCountryRepositoryHandler rather than a default editor.
            GridViewAdapter.AddColumn(Resources.RoutingCountryCodeColumnCaption, countryProperty, 90)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Repository(new RoutingCountryRepositoryHandler())
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            // Leaving the grid writable is what lets the country cells be edited in place.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // The down arrow on the last row can then start a new row, matching the controller's
            // down-arrow command that adds a routing.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
