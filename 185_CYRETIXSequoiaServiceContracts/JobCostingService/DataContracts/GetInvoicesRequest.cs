/*
 * Request listing invoice numbers as plain strings under protobuf tag 10, with the constructor
 * starting the list empty. The type rejects neither blank nor duplicate numbers, and an empty list
 * is also a valid message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetInvoicesRequest
    {
        public GetInvoicesRequest()
        {
            #region Contract

            InvoiceNumbers = new List<string>();

            #endregion
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<string> InvoiceNumbers { get; set; }
    }
}
