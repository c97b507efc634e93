/*
 * Configures a read-only grid of air waybill text lookups, showing the Name at position 0 and the
 * Text at 10. The settings turn off grouping, filtering, best-fit options, context menus and
 * multi-row selection.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class SequoiaAirWaybillTextLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The name column gets the smaller argument, 75, and the text column gets 300, because
            // the text column holds the longer content.
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, Utilities.GetMemberName<IAirWaybillTextLookup>(x => x.Name), 75)
                               .DefaultPosition(0)
                               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.LookupGridBuilderTextColumnCaption, Utilities.GetMemberName<IAirWaybillTextLookup>(x => x.Text), 300)
            .DefaultPosition(10)
            .CreateColumn();
        }

        /// <summary>
        /// These seven flags match the IATA other charge code grids exactly.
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
