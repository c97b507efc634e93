using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class ConsignmentSecurityDeclaration : IConsignmentSecurityDeclaration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IConsignmentSecurityDeclarationStatusLookup Status { get; set; }
        public string UniqueConsignmentIdentifier { get; set; }
        public string IssuedBy { get; set; }
        public DateTime? IssuedOn { get; set; }
        public string ContentsOfConsignment { get; set; }
        public bool IsConsolidation { get; set; }
        public IUnLocationLookup Origin { get; set; }
        public IUnLocationLookup Destination { get; set; }
        public IUnLocationLookup FirstTransferPoint { get; set; }
        public IUnLocationLookup SecondTransferPoint { get; set; }
        public IIataSpecialHandlingCodeLookup SecurityStatus { get; set; }
        public ICsdExemptionCodeLookup ExemptionCode { get; set; }
        public string AdditionalSecurityInformation { get; set; }
        public IRegulatedAgent RegulatedAgent { get; set; }
        public IRegulatedAgent ReceivedFromRegulatedAgent { get; set; }
        public IList<IRegulatedAgent> OtherRegulatedAgents { get; set; }
        public IList<IScreeningMethod> ScreeningMethods { get; set; }

        /// <summary>
        /// The ID of the user who created this entity.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// The UTC time this entity was created.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// The ID of the user who last modified this entity.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The UTC time this entity was modified.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
    }
}
