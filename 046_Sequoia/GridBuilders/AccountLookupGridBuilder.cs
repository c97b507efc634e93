/*
 * Sets up the read-only, single-selection grid used for account lookups. ConfigureColumns adds
 * four columns in display order 100 to 400: three bound to IAccountLookup members picked out by
 * lambda, and one unbound address column whose values come from AccountLookupAddressDataConverter.
 * ConfigureGridSettings allows filtering, sorting and column customisation. It turns off grouping,
 * best-fit options, multiple selection and saving of customisation.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Core.GridBuilders.DataConverters;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class AccountLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Field names here come from lambdas over IAccountLookup rather than string literals.
            // Renaming a member there therefore breaks the build at this line instead of leaving a
            // stale name behind.
            GridViewAdapter.AddColumn(Resources.AccountLookupGridBuilderShortCodeColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IAccountLookup>(x => x.ShortCode), 60)
               .DefaultPosition(100)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountLookupGridBuilderNameColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IAccountLookup>(x => x.Name), 100)
               .DefaultPosition(200)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountLookupGridBuilderEoriColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IAccountLookup>(x => x.Eori), 60)
               .DefaultPosition(300)
               .DefaultVisible(true)
               .CreateColumn();

            // This field name is a plain string that maps to no IAccountLookup member. The cell
            // values are supplied by the AccountLookupAddressDataConverter passed to
            // UnboundConverter.
            GridViewAdapter.AddColumn(Resources.AccountLookupGridBuilderMainAddressColumnCaption, @"UnboundAccountLookupAddressColumn", 180)
              .DefaultPosition(400)
              .DefaultVisible(true)
              .UnboundConverter(new AccountLookupAddressDataConverter())
              .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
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
