namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// SafetyAndSecurityDeclarationItemData DataProvider contract class
    /// </summary>
    public interface ISafetyAndSecurityDeclarationItemData
    {
        /// <summary>
        /// Gets or sets the ItemNumber
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorId
        /// </summary>
        Guid? ConsignorId { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeId
        /// </summary>
        Guid? ConsigneeId { get; set; }

        /// <summary>
        /// Gets or sets the NotifyPartyId
        /// </summary>
        Guid? NotifyPartyId { get; set; }
    }
}
