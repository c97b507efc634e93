// Written for the build: the web reference to CNS's mailbox service (wsdl.exe proxy; neither the WSDL nor the generated
// Reference.cs came with the first commit), with the members MailboxChecker and PollingCommunication call.
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;

namespace CYRETIX.Sequoia.Gateways.Cns.MailboxWebService
{
    /// <summary>
    /// SOAP client for the mailbox service, built on SoapHttpClientProtocol. Its URL is read from
    /// the mailBoxWebServiceUri setting when the client is constructed.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MailBoxPortImplSoapBinding", Namespace = MailBoxPortImpl.ServiceNamespace)]
    public class MailBoxPortImpl : SoapHttpClientProtocol
    {
        internal const string ServiceNamespace = "http://mailbox.cns";

        public MailBoxPortImpl()
        {
            Url = Properties.Settings.Default.mailBoxWebServiceUri;
        }

        /// <summary>
        /// Document/literal call with an empty SOAPAction. The response is read from the
        /// retrieveAvailableEdifactPrintsResponse element.
        /// </summary>
        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("retrieveAvailableEdifactPrintsResponse", Namespace = ServiceNamespace)]
        public EdifactPrints retrieveAvailableEdifactPrints([XmlElement(Namespace = ServiceNamespace)] RetrieveAvailableEdifactPrints retrieveAvailableEdifactPrints)
        {
            // Invoke returns the output values as an array, and element 0 is the return value.
            return (EdifactPrints)Invoke("retrieveAvailableEdifactPrints", new object[] { retrieveAvailableEdifactPrints })[0];
        }

        /// <summary>The prints waiting in the mailbox of the badge's device.</summary>
        public EdifactPrints RetrieveAvailableEdifactPrints(BadgeConfiguration badgeConfiguration)
        {
            // Only the badge's InterrogationCode is sent, as the device.
            return retrieveAvailableEdifactPrints(new RetrieveAvailableEdifactPrints { device = badgeConfiguration.InterrogationCode });
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void AcknowledgeEdifactPrints([XmlElement("acknowledgeEdifactPrints", Namespace = ServiceNamespace)] AcknowledgeEdifactPrints acknowledgeEdifactPrints)
        {
            // No response value is read from this call.
            Invoke("AcknowledgeEdifactPrints", new object[] { acknowledgeEdifactPrints });
        }
    }

    [XmlType(Namespace = MailBoxPortImpl.ServiceNamespace)]
    public class RetrieveAvailableEdifactPrints
    {
        public string device;
    }

    [XmlType(Namespace = MailBoxPortImpl.ServiceNamespace)]
    public class EdifactPrints
    {
        public string batchId;
        public int messageCount;
        /// <summary>
        /// The array is serialized as repeated "messages" elements instead of a wrapping element.
        /// Callers index it by messageCount.
        /// </summary>
        [XmlElement("messages")]
        public string[] messages;
    }

    [XmlType(Namespace = MailBoxPortImpl.ServiceNamespace)]
    public class AcknowledgeEdifactPrints
    {
        public string batchId;
        public string device;
    }
}
