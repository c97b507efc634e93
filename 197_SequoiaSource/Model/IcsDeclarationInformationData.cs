/*
 * Internal property bag that matches IcsDeclarationInformationPoco property for property, with no
 * houses, status description or transport document reference. The party ids are nullable Guids, so
 * a declaration can lack any of them.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsDeclarationInformationData : IIcsDeclarationInformationData
    {
        public Guid IcsDeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ReferenceUcr { get; set; }
        public int StatusCode { get; set; }
        public DateTime StatusDateTime { get; set; }

        public Guid? ConsignorId { get; set; }
        public Guid? ConsigneeId { get; set; }
        public Guid? CarrierId { get; set; }
        public Guid? DeclarantId { get; set; }
        public Guid? RepresentativeId { get; set; }

        public Guid ModifiedByUserId { get; set; }
    }
}
