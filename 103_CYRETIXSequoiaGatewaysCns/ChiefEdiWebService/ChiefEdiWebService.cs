// Written for the build: the web reference to CNS's CHIEF EDI service (wsdl.exe proxy; neither the WSDL nor the generated
// Reference.cs came with the first commit), with the members ProcessSynchronousMessage and SynchronousCommunication call.
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;

namespace CYRETIX.Sequoia.Gateways.Cns.ChiefEdiWebService
{
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ChiefEDIPortQSServiceSoapBinding", Namespace = ChiefEDIPortQSService1.ServiceNamespace)]
    public class ChiefEDIPortQSService1 : SoapHttpClientProtocol
    {
        internal const string ServiceNamespace = "http://chiefedi.cns";

        public ChiefEDIPortQSService1()
        {
            Url = Properties.Settings.Default.chiefEdiWebServiceUri;
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string sendEdiMessage(string message, string chiefRole, bool operational)
        {
            return (string)Invoke("sendEdiMessage", new object[] { message, chiefRole, operational })[0];
        }

        /// <summary>Sends an EDI message to CHIEF for the badge's role; operational is false for a test message.</summary>
        public string SendEdiMessage(string message, BadgeConfiguration badgeConfiguration, bool operational)
        {
            return sendEdiMessage(message, badgeConfiguration.ChiefRole, operational);
        }
    }
}
