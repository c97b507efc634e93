using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.PrintService
{
    /// <summary>
    /// Defines the interface for objects which are responsible
    /// for housing the individual pieces of reference data
    /// which are used to build the data sources for reports.    
    /// </summary>
    public interface IReportReferenceData : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>
        /// The author.
        /// </value>
        string Author { get; set; }

        /// <summary>
        /// Gets or sets the name of the print client.
        /// </summary>
        /// <value>
        /// Name of the print client.
        /// </value>
        string PrintClientName { get; set; }


        /// <summary>
        /// Gets or sets the reference number.
        /// </summary>
        /// <value>
        /// The reference number.
        /// </value>
        string ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the report data source.
        /// </summary>
        /// <value>
        /// The report data source.
        /// </value>
        object ReportDataSource { get; set; }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        /// <value>
        /// The name of the report.
        /// </value>
        string ReportName { get; set; }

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
        /// Gets or sets the childs template path.
        /// </summary>
        /// <value>
        /// The childs template path.
        /// </value>
        string ChildTemplatePath { get; set; }

        /// <summary>
        /// Gets or sets the child report reference data.
        /// </summary>
        /// <value>
        /// The child report reference data.
        /// </value>
        IList<IReportReferenceData> ChildReportReferenceData { get; set; }

        /// <summary>
        /// Gets or sets the entity id.
        /// </summary>
        /// <value>
        /// The entity id.
        /// </value>
        Guid EntityId { get; set; }

        /// <summary>
        /// Gets or sets the site id.
        /// </summary>
        /// <value>
        /// The site id.
        /// </value>
        Guid SiteId { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        Guid UserId { get; set; }


        /// <summary>
        /// Gets or sets the suppress print.
        /// </summary>
        /// <value>
        /// The suppress print.
        /// </value>
        bool SuppressPrint { get; set; }

        /// <summary>
        /// Gets or sets the flag indicating the PDF should be created
        /// and printed in landscape.
        /// </summary>
        /// <value>
        /// The print landscape.
        /// </value>
        bool PrintLandscape { get; set; }

        /// <summary>
        /// Gets or sets whether document store entity events should be published.
        /// </summary>
        /// <value>
        /// The suppress document store entity event publication.
        /// </value>
        bool SuppressDocumentStoreEventPublication { get; set; } 
    }
}
