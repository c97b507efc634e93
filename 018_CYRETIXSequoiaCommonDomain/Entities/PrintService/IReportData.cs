using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.PrintService
{
    /// <summary>
    /// Interface for <see cref="ReportData"/>.
    /// </summary>
    public interface IReportData : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the pages.
        /// </summary>
        /// <value>
        /// The pages.
        /// </value>
        string[] Pages { get; set; }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        /// <value>
        /// The name of the report.
        /// </value>
        string ReportName { get; set; }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>
        /// The author.
        /// </value>
        string Author { get; set; }

        /// <summary>
        /// Gets or sets the user role.
        /// </summary>
        /// <value>
        /// The user role.
        /// </value>
        string UserRole { get; set; }

        /// <summary>
        /// Gets or sets the badge code.
        /// </summary>
        /// <value>
        /// The badge code.
        /// </value>
        string BadgeCode { get; set; }

        /// <summary>
        /// Gets or sets the entity identifier.
        /// </summary>
        /// <value>
        /// The entity identifier.
        /// </value>
        Guid EntityId { get; set; }

        /// <summary>
        /// Gets or sets the PDF content.
        /// </summary>
        /// <value>
        /// The PDF content.
        /// </value>
        byte[] Pdf { get; set; }

        /// <summary>
        /// Gets or sets the flag - pdf should be printed in landscape.
        /// </summary>
        /// <value>
        /// The print in landsacape.
        /// </value>
        bool PrintLandscape { get; set; }
    }
}
