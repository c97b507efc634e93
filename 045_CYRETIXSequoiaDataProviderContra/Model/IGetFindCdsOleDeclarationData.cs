using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IGetFindCdsOleDeclarationData
    {
        /// <summary>
        /// Gets or sets the unique consignment ref.
        /// </summary>
        /// <value>The unique consignment reference.</value>
        string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Gets or sets the movementReference number.
        /// </summary>
        /// <value>The movementReference number.</value>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the import clearance status.
        /// </summary>
        /// <value>The import clearance status.</value>
        string ImportClearanceStatus { get; set; }

        /// <summary>
        /// Gets or sets the createdOn.
        /// </summary>
        /// <value>The created on.</value>
        Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modifiedOn.
        /// </summary>
        /// <value>The modified on.</value>
        Nullable<DateTime> ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the jobReferenceNumber.
        /// </summary>
        /// <value>The job reference.</value>
        string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the declaration status.
        /// </summary>
        /// <value>The declaration status.</value>
        string DeclarationStatus { get; set; }


        Guid CdsOfflineExportDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the JobHeaderId.
        /// </summary>
        Guid JobHeaderId { get; set; }
    }
}
