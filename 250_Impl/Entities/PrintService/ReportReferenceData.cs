using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService
{
    /// <summary>
    /// Sequoia implementation of <see cref="IReportReferenceData" />.
    /// </summary>
    public class ReportReferenceData : IReportReferenceData
    {
        #region IReportReferenceData Members

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the name of the print client.
        /// </summary>
        /// <value>The name of the print client.</value>
        public string PrintClientName { get; set; }

        /// <summary>
        /// Gets or sets the reference number.
        /// </summary>
        /// <value>The reference number.</value>
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the report data source.
        /// </summary>
        /// <value>The report data source.</value>
        public object ReportDataSource { get; set; }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        /// <value>The name of the report.</value>
        public string ReportName { get; set; }

        /// <summary>
        /// Gets or sets the role being used when printing.
        /// </summary>
        /// <value>The role being used when printing.</value>
        public string UserRole { get; set; }

        /// <summary>
        /// Gets or sets the user badge code being used when printing.
        /// </summary>
        /// <value>The user badge code being used when printing.</value>
        public string BadgeCode { get; set; }

        /// <summary>
        /// Gets or sets the child template path.
        /// </summary>
        /// <value>The child template path.</value>
        public string ChildTemplatePath { get; set; }

        /// <summary>
        /// Gets or sets the child report reference data.
        /// </summary>
        /// <value>The child report reference data.</value>
        public IList<IReportReferenceData> ChildReportReferenceData { get; set; }

        /// <summary>
        /// Gets or sets the sequoia entity identifier the printing is for.
        /// </summary>
        /// <value>The sequoia entity identifier the printing is for.</value>
        public Guid EntityId { get; set; }

        /// <summary>
        /// Gets or sets the site identifier.
        /// </summary>
        /// <value>The site identifier.</value>
        public Guid SiteId { get; set; }

        /// <summary>
        /// Gets or sets the sequoia entity identifier representing the user 
        /// who is printing the report.
        /// </summary>
        /// <value>The user identifier.</value>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [suppress print].
        /// </summary>
        /// <value><c>true</c> if [suppress print]; otherwise, <c>false</c>.</value>
        public bool SuppressPrint { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether printing is in 
        /// landscape mode.
        /// </summary>
        /// <value><c>true</c> if printing in landscape mode; otherwise, <c>false</c>.</value>
        public bool PrintLandscape { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether document store event publication should be suppressed.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [suppress document store event publication]; otherwise, <c>false</c>.
        /// </value>
        public bool SuppressDocumentStoreEventPublication { get; set; }
        #endregion
        
        #region ISequoiaEntity Members

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportReferenceData"/> class.
        /// </summary>
        public ReportReferenceData()
        {
            ChildReportReferenceData = new List<IReportReferenceData>();
        }
    }
}
