/*
 * Message contract for starting a process on a business object summary; Client and UserId travel
 * as message headers, while Entity and ProcessUri form the message body.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    [MessageContract]
    public class StartProcessWithCyretixBusinessObjectRequest
    {
        [MessageHeader]
        public string Client { get; set; }

        [MessageHeader]
        public Guid UserId { get; set; }

        [MessageBodyMember]
        public BusinessObjectSummary Entity { get; set; }

        [MessageBodyMember]
        public CYRETIX.Sequoia.Common.ProcessUri ProcessUri { get; set; }
    }
}
