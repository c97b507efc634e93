/*
 * Sets up a read-only, single-selection lookup grid for ICtcAuthorisationTypeDestinationLookup
 * records. ConfigureColumns binds a code column and a description column, and
 * ConfigureGridSettings fixes the GridViewAdapter behaviour flags.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Common;
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class CtcAuthorisationTypeDestinationLookupGridBuilder : SequoiaEntityGridBuilderBase<ICtcAuthorisationTypeDestinationLookup>
    {
        protected override void ConfigureColumns()
        {
            // Each column is bound through a lambda rather than a string, so renaming Code on the
            // interface fails to compile instead of silently breaking the column. Position 100,
            // against 200 below, puts Code first.
            GridViewAdapter.AddColumn(Properties.Resources.AuthorisationHolderTypeLookupGridBuilderCodeColumnCaption, Utilities.GetMemberName<ICtcAuthorisationTypeDestinationLookup>(x => x.Code), 60).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.AuthorisationHolderTypeLookupGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<ICtcAuthorisationTypeDestinationLookup>(x => x.Description), 200).DefaultPosition(200).DefaultVisible(true).CreateColumn();   
        }

        protected override void ConfigureGridSettings()
        {
            // Users may filter, sort and customise columns, but best-fit, grouping and
            // customisation saving are switched off here.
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
