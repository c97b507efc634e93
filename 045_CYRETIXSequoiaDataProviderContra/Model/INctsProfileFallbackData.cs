namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsProfileFallbackData DataProvider contract class
    /// </summary>    
    public interface INctsProfileFallbackData
    {
        /// <summary>
        /// Gets or sets the NctsProfileId
        /// </summary>
        Guid NctsProfileId { get; set; }

        /// <summary>
        /// Gets or sets the AuthorisedConsignor
        /// </summary>
        string AuthorisedConsignor { get; set; }

        /// <summary>
        /// Gets or sets the NctsGuaranteeTypeId
        /// </summary>
        Guid? NctsGuaranteeTypeId { get; set; }

        /// <summary>
        /// Gets or sets the BusinessContinuityAuthorisationNumber
        /// </summary>
        string BusinessContinuityAuthorisationNumber { get; set; }

        /// <summary>
        /// Gets or sets the NextSerialNumber
        /// </summary>
        int? NextSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the EndSerialNumber
        /// </summary>
        int? EndSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the GuaranteeReference
        /// </summary>
        string GuaranteeReference { get; set; }

        /// <summary>
        /// Gets or sets the ProfileDescription
        /// </summary>
        string ProfileDescription { get; set; }
    }
}
