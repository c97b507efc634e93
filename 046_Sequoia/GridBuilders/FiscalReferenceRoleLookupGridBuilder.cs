/*
 * Builds the grid for fiscal reference role lookup entries. The grid has a code column and a
 * description column whose field names come from ICdsFiscalReferenceRoleLookup. It is set up as a
 * read-only, single-selection list that users can sort and filter but not group. Column setup and
 * grid settings are two separate overrides, and both write to the inherited GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class FiscalReferenceRoleLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column takes its field name from a lambda over an ICdsFiscalReferenceRoleLookup
        /// property. Positions 100 and 200 set the default order.
        /// </summary>
        protected override void ConfigureColumns()
        {
            //Code
            GridViewAdapter.AddColumn(Resources.FiscalReferenceRoleLookupGridBuilderCodeColumnCaption,
                                      Utilities.GetMemberName<ICdsFiscalReferenceRoleLookup>(x => x.Code), 60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            //Description
            GridViewAdapter.AddColumn(Resources.FiscalReferenceRoleLookupGridBuilderDescriptionColumnCaption,
                                      Utilities.GetMemberName<ICdsFiscalReferenceRoleLookup>(x => x.Description), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Column customisation is allowed while its saving and best-fit options stay off.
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
