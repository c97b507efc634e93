/*
 * Provides the read-only customs-office lookup grid for ICustomsOfficeLookup entries.
 * ConfigureColumns adds a reference column and an office-name column bound to Code and Name, and
 * ConfigureGridSettings sets the adapter flags.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class CtcActiveBorderTransportCustomsOfficeLookupGridBuilder : SequoiaEntityGridBuilderBase<ICustomsOfficeLookup>
    {
        protected override void ConfigureColumns()
        {
            // Code is bound through a compile-checked lambda and placed at position 100, before
            // Name at 200. The third arguments here are 130 and 230.
            GridViewAdapter.AddColumn(Properties.Resources.BorderTransportCustomsOfficeReferenceColumnCaption, Utilities.GetMemberName<ICustomsOfficeLookup>(x => x.Code), 130).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.BorderTransportCustomsOfficeOfficeNameColumnCaption, Utilities.GetMemberName<ICustomsOfficeLookup>(x => x.Name), 230).DefaultPosition(200).DefaultVisible(true).CreateColumn();   
        }

        protected override void ConfigureGridSettings()
        {
            // The grid allows a single selectable row, no editing and no record indicator.
            // Filtering, sorting and column customisation are allowed, but best-fit, grouping and
            // customisation saving are not.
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
