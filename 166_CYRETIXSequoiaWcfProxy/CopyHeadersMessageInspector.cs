/*
 * A client message inspector that stamps a given set of headers onto every outgoing request before
 * it is sent, and ignores replies.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.WcfProxy
{
	public class CopyHeadersMessageInspector : IClientMessageInspector
	{
		private readonly List<MessageHeader> m_MessageHeadersToCopy;

		public CopyHeadersMessageInspector(List<MessageHeader> messageHeadersToCopy)
		{
			m_MessageHeadersToCopy = messageHeadersToCopy;
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			foreach (var messageHeader in m_MessageHeadersToCopy)
			{
				// Headers are matched on both name and namespace. An existing header with the same
				// identity is removed first, so the copied one replaces it instead of appearing
				// twice.
				var existingHeader = request.Headers.FirstOrDefault(x => x.Name.Equals(messageHeader.Name) && x.Namespace.Equals(messageHeader.Namespace));
				if (existingHeader != null)
				{
					var headerIndex = request.Headers.FindHeader(messageHeader.Name, messageHeader.Namespace);
					request.Headers.RemoveAt(headerIndex);
				}
				// The same header objects are added to every request that passes through this
				// inspector.
				request.Headers.Add(messageHeader);
			}

			return null; // this implementation is not interested in a correlation state object
		}

		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
		}
	}
}
