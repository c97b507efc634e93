// Written for the build: the web reference to MCP's CHIEF EDI service (wsdl.exe proxy; neither the WSDL nor the generated
// Reference.cs came with the first commit), with the members MailboxChecker, PollingCommunication, SynchronousCommunication
// and ProcessSynchronousMessage call. The service itself is MCP's, outside this product: its address is the gateway's
// chiefEdiWebServiceUri setting.
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;

namespace CYRETIX.Sequoia.Gateways.Mcp.ChiefEdiWebService
{
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ChiefEDISoapBinding", Namespace = ChiefEDI.ServiceNamespace)]
    public class ChiefEDI : SoapHttpClientProtocol
    {
        internal const string ServiceNamespace = "http://chiefedi.mcp";

        public ChiefEDI()
        {
            Url = Properties.Settings.Default.chiefEdiWebServiceUri;
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string sendEdiMessage(string message, string chiefRole, bool operational)
        {
            return (string)Invoke("sendEdiMessage", new object[] { message, chiefRole, operational })[0];
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public EdifactPrintsResponse retrieveAvailableEdifactPrints(string chiefRole, string device)
        {
            return (EdifactPrintsResponse)Invoke("retrieveAvailableEdifactPrints", new object[] { chiefRole, device })[0];
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void acknowledgeEdifactPrints(string chiefRole, string device, string batchId)
        {
            Invoke("acknowledgeEdifactPrints", new object[] { chiefRole, device, batchId });
        }

        /// <summary>Sends an EDI message to CHIEF for the badge's role; operational is false for a training message.</summary>
        public string SendEdiMessage(string message, BadgeConfiguration badgeConfiguration, bool operational)
        {
            return sendEdiMessage(message, badgeConfiguration.ChiefRole, operational);
        }

        /// <summary>The prints waiting in the mailbox of the badge's role and device.</summary>
        public EdifactPrintsResponse RetrieveAvailableEdifactPrints(BadgeConfiguration badgeConfiguration)
        {
            return retrieveAvailableEdifactPrints(badgeConfiguration.ChiefRole, badgeConfiguration.InterrogationCode);
        }
    }

    [XmlType(Namespace = ChiefEDI.ServiceNamespace)]
    public class EdifactPrintsResponse
    {
        public EdifactPrintBatch batch;
        public int errorNo;
        public string errorText;
    }

    [XmlType(Namespace = ChiefEDI.ServiceNamespace)]
    public class EdifactPrintBatch
    {
        public long batchID;
        public int messageCount;
        [XmlElement("messages")]
        public PrintMessage[] messages;
    }

    [XmlType(Namespace = ChiefEDI.ServiceNamespace)]
    public class PrintMessage
    {
        public string message;
    }
}
