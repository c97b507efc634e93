/*
 * Declares the entry point that sends a batch of SequoiaRequest objects, together with an
 * intermediary-format document, through a message processor; the second overload also takes an
 * impersonation context.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public interface ISequoiaApiInvoker
    {
        void InvokeApi(IEnumerable<SequoiaRequest> sequoiaApiRequests, XDocument intermediaryFormat, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor);
        void InvokeApi(IEnumerable<SequoiaRequest> sequoiaApiRequests, XDocument intermediaryFormat, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string impersonationContext);
    }
}
