/*
 * Configures a read-only lookup grid over IOfficeOfDestinationLookup through the base-class
 * overrides. It adds ReferenceNumber and OfficeName columns, then sets the adapter's selection,
 * filtering, sorting and layout switches.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class CtcCustomsOfficeOfDestinationGridBuilder : SequoiaEntityGridBuilderBase<IOfficeOfDestinationLookup>
    {
        protected override void ConfigureColumns()
        {
            // ReferenceNumber is bound with the third argument 110 and position 100, which places
            // it before OfficeName at 200.
            GridViewAdapter.AddColumn(Properties.Resources.OfficeOfTransitLookupReferenceNumberCollumnCaption, Utilities.GetMemberName<IOfficeOfDestinationLookup>(x => x.ReferenceNumber), 110).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.OfficeOfTransitLookupOfficeNameColumnCaption, Utilities.GetMemberName<IOfficeOfDestinationLookup>(x => x.OfficeName), 200).DefaultPosition(200).DefaultVisible(true).CreateColumn();           
        }

        protected override void ConfigureGridSettings()
        {
            // Only one row can be chosen and nothing is editable. Column filtering, sorting and
            // customisation are allowed, while best-fit, grouping and customisation saving are
            // disabled.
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
