using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService
{
    /// <summary>
    /// Implementation of <see cref="IReportData" />.
    /// </summary>
    public class ReportData : IReportData
    {
        #region IReportData Members
        
        /// <summary>
        /// Gets or sets the pages.
        /// </summary>
        /// <value>The pages.</value>
        public string[] Pages { get; set; }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        /// <value>The name of the report.</value>
        public string ReportName { get; set; }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        public string Author { get; set; }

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
        /// Gets or sets the sequoia entity identifier the printing is for.
        /// </summary>
        /// <value>The sequoia entity identifier the printing is for.</value>
        public Guid EntityId { get; set; }

        /// <summary>
        /// Gets or sets the PDF.
        /// </summary>
        /// <value>The PDF.</value>
        public byte[] Pdf { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether printing is in 
        /// landscape mode.
        /// </summary>
        /// <value><c>true</c> if printing in landscape mode; otherwise, <c>false</c>.</value>
        public bool PrintLandscape { get; set; }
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
    }
}
