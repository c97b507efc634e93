/*
 * A security declaration for a consignment: status, identifier, issuer and issue date, contents,
 * route through up to two transfer points, security status and exemption lookups, regulated
 * agents, screening methods and audit fields.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IConsignmentSecurityDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        IConsignmentSecurityDeclarationStatusLookup Status { get; set; }

        string UniqueConsignmentIdentifier { get; set; }

        string IssuedBy { get; set; }

        DateTime? IssuedOn { get; set; }

        string ContentsOfConsignment { get; set; }

        bool IsConsolidation { get; set; }

        IUnLocationLookup Origin { get; set; }

        IUnLocationLookup Destination { get; set; }

        /// <summary>
        /// Origin, destination and both transfer points all use IUnLocationLookup, the type
        /// IShipment uses for its locations.
        /// </summary>
        IUnLocationLookup FirstTransferPoint { get; set; }

        IUnLocationLookup SecondTransferPoint { get; set; }

        IIataSpecialHandlingCodeLookup SecurityStatus { get; set; }

        ICsdExemptionCodeLookup ExemptionCode { get; set; }

        string AdditionalSecurityInformation { get; set; }

        IRegulatedAgent RegulatedAgent { get; set; }

        IRegulatedAgent ReceivedFromRegulatedAgent { get; set; }

        /// <summary>
        /// Two single agent references, plus a list for any other agents.
        /// </summary>
        IList<IRegulatedAgent> OtherRegulatedAgents { get; set; }

        IList<IScreeningMethod> ScreeningMethods { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
