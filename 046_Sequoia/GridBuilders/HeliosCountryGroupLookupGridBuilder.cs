/*
 * Builds the grid for Helios country groups. Its columns take their field names from
 * HeliosCountryGroupViewObject, a view object rather than a domain lookup interface. The two
 * columns use default positions 0 and 100, and neither calls DefaultVisible, so their visibility
 * is left as the adapter sets it. The grid is read-only, single-selection, sortable and
 * filterable.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.ViewObjects;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class HeliosCountryGroupLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Without a DefaultVisible call, this column's visibility depends on the adapter's own
            // default.
            GridViewAdapter.AddColumn(Resources.HeliosCountryGroupLookupColumnCodeCaption,
                Utilities.GetMemberName<HeliosCountryGroupViewObject>(x => x.Code), 60)
                    .DefaultPosition(0)
                    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.HeliosCountryGroupLookupColumnDescriptionCaption,
                Utilities.GetMemberName<HeliosCountryGroupViewObject>(x => x.Description), 200)
                    .DefaultPosition(100)
                    .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // As in the other lookups, customisation is allowed but not saved, and grouping is
            // off.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
