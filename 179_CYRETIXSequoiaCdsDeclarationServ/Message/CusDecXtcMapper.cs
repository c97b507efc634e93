/*
 * Reads a serialised deletion request with JavaScriptSerializer and copies its Reason and
 * DuplicateMrn into ReasonForDeletion and SupersedingMovementReferenceNumber. LocalReferenceNumber
 * is deserialised but not copied.
 */
using System;
using System.Web.Script.Serialization;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    internal class CusDecXtcMapper : RequestMessageMapperBase, ICdsMessageRequestMapper
    {        
        public CusDecXtcMapper(IDomainEntitiesProvider domainEntitiesProvider) : base(domainEntitiesProvider)
        {
        }

        public override void PopulateRequestFromSerialisedRequest(ICdsMessageRequest messageRequest,
            Guid cdsDeclarationId, string serialisedRequest)
        {
            // No validity check or catch surrounds this call, so null or malformed input throws
            // out through MapMessage to its caller.
            var request = new JavaScriptSerializer().Deserialize<CusDecXtcRequest>(serialisedRequest);

            messageRequest.ReasonForDeletion = request.Reason;
            messageRequest.SupersedingMovementReferenceNumber = request.DuplicateMrn;
        }

        private class CusDecXtcRequest
        {
            public string LocalReferenceNumber { get; set; }

            public string DuplicateMrn { get; set; }

            public string Reason { get; set; }
        }
    }
}
