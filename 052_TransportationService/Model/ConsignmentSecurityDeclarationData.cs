/*
 * Storage shape of a consignment security declaration for the data provider. Status and security
 * status are non-nullable Guids, while origin, destination, both transfer points and the exemption
 * code are nullable ids. Regulated agents and screening methods are nested data objects and lists,
 * which stay null until assigned.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    class ConsignmentSecurityDeclarationData : IConsignmentSecurityDeclarationData
    {
        public Guid ConsignmentSecurityDeclarationId { get; set; }
        public Guid StatusId { get; set; }
        public string UniqueConsignmentIdentifier { get; set; }
        public string IssuedBy { get; set; }
        public DateTime? IssuedOn { get; set; }
        public string ContentsOfConsignment { get; set; }
        public bool IsConsolidation { get; set; }
        public Guid? DestinationId { get; set; }
        public Guid? OriginId { get; set; }
        public Guid? FirstTransferPointId { get; set; }
        public Guid? SecondTransferPointId { get; set; }
        public Guid SecurityStatusId { get; set; }
        public Guid? ExemptionCodeId { get; set; }
        public string AdditionalSecurityInformation { get; set; }
        public IRegulatedAgentData RegulatedAgent { get; set; }
        public IRegulatedAgentData ReceivedFromRegulatedAgent { get; set; }
        public IList<IRegulatedAgentData> OtherRegulatedAgents { get; set; }
        public IList<IScreeningMethodData> ScreeningMethods { get; set; }
        /// <summary>
        /// The creation fields are non-nullable, while the modification fields are nullable.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
    }
}
