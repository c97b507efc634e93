/*
 * Configures a read-only, single-selection lookup grid of document certificate codes with two
 * visible columns, code and description, under resource captions. The field names come from the
 * Code and Description members of ISafetyAndSecurityDocumentCertificateLookup through
 * Utilities.GetMemberName lambdas rather than string literals. Because of this, renaming or
 * removing those members breaks the build instead of silently unbinding the columns.
 */
using CYRETIX.Common;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Core.Properties;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders.SafetyAndSecurity
{
    public class SafetyAndSecurityDocumentCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupGridBuilderCodeColumnCaption,
                                      Utilities.GetMemberName<ISafetyAndSecurityDocumentCertificateLookup>(x => x.Code),
                                      60).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupGridBuilderDescriptionColumnCaption,
                                      Utilities.GetMemberName<ISafetyAndSecurityDocumentCertificateLookup>(x => x.Description),
                                      200).DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // These grid-wide settings are the same ten used by the customs office of first
            // arrival builder. Sorting, column filtering, best-fit options, grouping and saving of
            // customisations are off, and customisation itself is on.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
