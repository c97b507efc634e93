namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// SafetyAndSecurityDeclarationData DataProvider contract class
    /// </summary>
    public interface ISafetyAndSecurityDeclarationData
    {
        /// <summary>
        /// Gets or sets the SafetyAndSecurityDeclarationId
        /// </summary>
        Guid SafetyAndSecurityDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the LocalReferenceNumber
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the MovementReferenceNumber
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the StatusCode
        /// </summary>
        int StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the StatusDescription
        /// </summary>
        string StatusDescription { get; set; }

        /// <summary>
        /// Gets or sets the StatusDateTime
        /// </summary>
        DateTime StatusDateTime { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorId
        /// </summary>
        Guid? ConsignorId { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeId
        /// </summary>
        Guid? ConsigneeId { get; set; }

        /// <summary>
        /// Gets or sets the CarrierId
        /// </summary>
        Guid? CarrierId { get; set; }

        /// <summary>
        /// Gets or sets the PersonLodgingEnsId
        /// </summary>
        Guid? PersonLodgingEnsId { get; set; }

        /// <summary>
        /// Gets or sets the NotifyPartyId
        /// </summary>
        Guid? NotifyPartyId { get; set; }

        /// <summary>
        /// Gets or sets the Items
        /// </summary>
        IList<ISafetyAndSecurityDeclarationItemData> Items { get; set; }

        /// <summary>
        /// Gets or sets the TraderReference
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorName
        /// </summary>
        string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeName
        /// </summary>
        string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the LastSubmittingUserId
        /// </summary>
        Guid? LastSubmittingUserId { get; set; }
    }
}
