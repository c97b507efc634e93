/*
 * Flattens a list of external references into one comma-separated string, so a sub-report can show
 * them in a single field.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using System.Collections.Generic;
    using System.Text;

    public class ExternalReferenceSubReportDataSource
    {
        #region Public Properties

        public string ExternalReferences { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// An empty list gives an empty string. A null list throws when the foreach begins.
        /// </summary>
        public void MapDataSourceProperties(IList<JobReportExternalReferenceData> externalReferences)
        {
            var externalReferencesStringBuilder = new StringBuilder();

            foreach (var externalReference in externalReferences)
            {
                // The separator is added only once something has already been appended, so the
                // text has no leading or trailing comma. For example, two items give "[A] x, [B]
                // y".
                if (externalReferencesStringBuilder.Length > 0)
                {
                    externalReferencesStringBuilder.Append(", ");
                }

                externalReferencesStringBuilder.Append(string.Format("[{0}] {1}", externalReference.Type, externalReference.Reference));
            }

            this.ExternalReferences = externalReferencesStringBuilder.ToString();
        }

        #endregion
    }
}
