#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Consignment Security Declaration data transfer object
    /// </summary>
    public interface IConsignmentSecurityDeclarationData
    {
        /// <summary>
        ///     The Consignment Security Declaration identifier
        /// </summary>
        Guid ConsignmentSecurityDeclarationId { get; set; }

        /// <summary>
        ///     The consignment security declaration status identifier
        /// </summary>
        Guid StatusId { get; set; }

        /// <summary>
        ///     The UNIQUE CONSIGNMENT IDENTIFIER
        /// </summary>
        string UniqueConsignmentIdentifier { get; set; }

        /// <summary>
        ///     The ISSUED BY
        /// </summary>
        string IssuedBy { get; set; }

        /// <summary>
        ///     The ISSUED ON
        /// </summary>
        DateTime? IssuedOn { get; set; }

        /// <summary>
        ///     The CONTENTS OF CONSIGNMENT
        /// </summary>
        string ContentsOfConsignment { get; set; }

        /// <summary>
        ///     The is consolidation flag
        /// </summary>
        bool IsConsolidation { get; set; }

        /// <summary>
        ///     The cds location of destination identifier
        /// </summary>
        Guid? DestinationId { get; set; }

        /// <summary>
        ///     The cds location of origin identifier
        /// </summary>
        Guid? OriginId { get; set; }

        /// <summary>
        ///     The CDS location of first transfer point identifier
        /// </summary>
        Guid? FirstTransferPointId { get; set; }

        /// <summary>
        ///     The CDS location of second transfer point identifier
        /// </summary>
        Guid? SecondTransferPointId { get; set; }

        /// <summary>
        ///     The cds security status identifier
        /// </summary>
        Guid SecurityStatusId { get; set; }

        /// <summary>
        ///     The cds exemption code identifier
        /// </summary>
        Guid? ExemptionCodeId { get; set; }

        /// <summary>
        ///     The additional security information
        /// </summary>
        string AdditionalSecurityInformation { get; set; }

        /// <summary>
        ///     The regulated agent of the consigner information
        /// </summary>
        IRegulatedAgentData RegulatedAgent { get; set; }

        /// <summary>
        ///     The regulated agent of consignee from whom the goods were received
        /// </summary>
        IRegulatedAgentData ReceivedFromRegulatedAgent { get; set; }

        /// <summary>
        ///     A collection of other regulated agents
        /// </summary>
        IList<IRegulatedAgentData> OtherRegulatedAgents { get; set; }

        /// <summary>
        ///     A collection of screening methods
        /// </summary>
        IList<IScreeningMethodData> ScreeningMethods { get; set; }

        /// <summary>
        ///     The user that created the record
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     The created on time
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The modified on time
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     The user that modified the record
        /// </summary>
        Guid? ModifiedBy { get; set; }
    }
}
