/*
 * Builds the grid for preference lookups. It binds a code and a description column to
 * ICdsPreferenceLookup properties through lambdas. The grid is read-only with single-row
 * selection, and users can sort and filter it but cannot group it or save customised layouts. Both
 * overrides act on the inherited GridViewAdapter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class PreferenceLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The code column takes 60 and position 100, and the description column takes 200 and
            // position 200.
            GridViewAdapter.AddColumn(Resources.PreferenceLookupGridBuilderCodeColumnCaption,
                                      Utilities.GetMemberName<ICdsPreferenceLookup>(x => x.Code), 60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreferenceLookupGridBuilderDescriptionColumnCaption,
                                      Utilities.GetMemberName<ICdsPreferenceLookup>(x => x.Description), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Customisation is allowed, but saving it, grouping and best fit stay off.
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
