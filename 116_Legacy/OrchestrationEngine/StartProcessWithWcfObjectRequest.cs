/*
 * Same header and body layout as the business object request, but carrying a WcfObject as the
 * entity to start the process on.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    [MessageContract]
    public class StartProcessWithWcfObjectRequest
    {
        [MessageHeader]
        public string Client { get; set; }

        [MessageHeader]
        public Guid UserId { get; set; }

        [MessageBodyMember]
        public WcfObject Entity { get; set; }

        [MessageBodyMember]
        public CYRETIX.Sequoia.Common.ProcessUri ProcessUri { get; set; }
    }
}
