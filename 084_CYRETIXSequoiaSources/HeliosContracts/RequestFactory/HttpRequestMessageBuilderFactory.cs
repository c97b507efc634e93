/*
 * Picks a request builder for a message by resolving a named registration from the Unity
 * container. Each overload maps a gateway, type or action string plus a MessageActionEnum to a
 * registration name, so these names must match the container setup exactly. An action that an
 * overload does not handle raises ArgumentOutOfRangeException. Three families of builders are
 * served: plain requests, single-stream uploads and multi-attachment uploads.
 */
using System;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpRequestMessageBuilderFactory : IHttpRequestMessageBuilderFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public HttpRequestMessageBuilderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The action string is tried first, so a builder registered under that name wins even when
        /// the command is GenericPost. Only when nothing is registered does GenericPost fall back
        /// to the "GenericPostRequest" builder. Any other command throws.
        /// </summary>
        public IHttpRequestMessageBuilder GetHttpRequestMessage(MessageActionEnum messageCommand, string messageAction)
        {
            if(m_UnityContainer.CanResolve<IHttpRequestMessageBuilder>(messageAction))
            {
                return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>(messageAction);
            }

            if(messageCommand == MessageActionEnum.GenericPost)
            {
                return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>("GenericPostRequest");
            }

            throw new ArgumentOutOfRangeException("messageCommand", messageCommand, null);
        }

        /// <summary>
        /// Registration names are the upper-cased gateway followed by a fixed suffix: gateway "mcp"
        /// with Send resolves "MCPSEND".
        /// </summary>
        public IHttpRequestMessageBuilder GetHttpRequestMessage(string gateway, MessageActionEnum messageCommand)
        {
            switch(messageCommand)
            {
                case MessageActionEnum.Send:
                    // Send and Cancel call ToUpper directly, so a null gateway throws
                    // NullReferenceException here. SendAmendment and ArriveCdsDeclaration use ?.,
                    // which turns a null gateway into the bare suffix, such as "SENDAMENDMENT".
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>(string.Format("{0}SEND", gateway.ToUpper()));
                case MessageActionEnum.Cancel:
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>(string.Format("{0}CANCEL", gateway.ToUpper()));
                case MessageActionEnum.SendAmendment:
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>(string.Format("{0}SENDAMENDMENT", gateway?.ToUpper()));
                // These three commands resolve one fixed name and ignore the gateway.
                case MessageActionEnum.SaveCdsOfflineImportDeclaration:
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>("SAVEOFFLINEIMPORTDECLARATION");
                case MessageActionEnum.AssociateMovementReferenceNumbersToFsd:
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>("ASSOCIATEMOVEMENTREFERENCENUMBERSTOFSD");
                case MessageActionEnum.DeleteOfflineImportDeclaration:
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>("DELETEOFFLINEIMPORTDECLARATION");
                case MessageActionEnum.ArriveCdsDeclaration:
                    return m_UnityContainer.Resolve<IHttpRequestMessageBuilder>(string.Format("{0}ARRIVECDSDECLARATION", gateway?.ToUpper()));
                default:
                    throw new ArgumentOutOfRangeException("messageCommand", messageCommand, null);
            }
        }

        public IHttpRequestStreamMessageBuilder GetHttpRequestMessageContainingStream(string gateway, MessageActionEnum messageCommand)
        {
            switch(messageCommand)
            {
                case MessageActionEnum.UploadDocument:
                    return m_UnityContainer.Resolve<IHttpRequestStreamMessageBuilder>(string.Format("{0}UPLOADDOCUMENT", gateway.ToUpper()));
                default:
                    throw new ArgumentOutOfRangeException("messageCommand", messageCommand, null);
            }
        }

        public IHttpRequestWithAttachmentsMessageBuilder GetHttpRequestMessageContainingMultipleStreams(string type, MessageActionEnum messageCommand)
        {
            switch(messageCommand)
            {
                case MessageActionEnum.UploadMultipleDocuments:
                    // Unlike the other overloads, the type is neither upper-cased nor
                    // null-guarded, and a hyphen separates it from the suffix: "Cds" gives
                    // "Cds-UPLOADDOCUMENTS".
                    return m_UnityContainer.Resolve<IHttpRequestWithAttachmentsMessageBuilder>(string.Format("{0}-UPLOADDOCUMENTS", type));
                default:
                    throw new ArgumentOutOfRangeException("messageCommand", messageCommand, null);
            }
        }
    }
}
