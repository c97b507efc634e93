using System;

namespace CYRETIX.Sequoia.Reporting.Reports.Ess
{
    [Serializable]
    public class EssReportDataSourceHeaderPage
    {
        /// <summary>
        /// Gets the copy number.
        /// </summary>
        /// <value>The copy number.</value>
        public string CopyNumber { get; internal set; }

        /// <summary>
        /// Gets the copy description.
        /// </summary>
        /// <value>The copy description.</value>
        public string CopyDescription { get; internal set; }

        /// <summary>
        /// Gets the common values.
        /// </summary>
        /// <value>The common values.</value>
        public EssReportDataSource CommonValues { get; internal set; }

        /// <summary>
        /// Gets the number of forms.
        /// </summary>
        /// <value>The number of forms.</value>
        public string NumberOfForms { get; internal set; }
    }
}
