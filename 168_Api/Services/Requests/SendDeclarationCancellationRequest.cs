/*
 * Sends a declaration cancellation. The base SendRecord validates the request against the
 * identifier XSD, maps it with the SendCancellation mapping address, and calls back here. The
 * gateway comes from the container's DeclarationGatewayResolver, and the message goes out through
 * the persistence controller with the fixed strings "CUSDEC" and "XTC".
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using S = CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class SendDeclarationCancellationRequest : SendObjectFromXmlBase<Declaration>
    {
        public SendDeclarationCancellationRequest(ILoggingService logger, IUnityContainer injectionContainer, ISendMessageService sendMessageService)
            : base(logger, injectionContainer, sendMessageService)
        {
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\Declaration\Gb\SendCancellation";
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationGbIdentifier.xsd";
        }

        /// <summary>
        /// The resolver is resolved from the container on each call. A null or empty name makes the
        /// base pipeline stop with a gateway error and send nothing.
        /// </summary>
        protected override string GetGatewayName(Declaration businessObject)
        {
            var gatewayResolver = InjectionContainer.Resolve<DeclarationGatewayResolver>();
            return gatewayResolver.GetGatewayName(businessObject);
        }

        /// <summary>
        /// Returns the controller's send result directly. A false result makes the base pipeline
        /// add an "Unable to Send Message." error.
        /// </summary>
        protected override bool SendMessage(Declaration declaration, string gatewayName, ISendMessageService sendMessageService, IPersistenceController persistenceController)
        {
            return
                persistenceController.SendMessage(new CYRETIX.Sequoia.Service.Common.Session.FensaFen.SendMessageRequest(
                                                      sendMessageService,
                                                      declaration,
                                                      gatewayName,
                                                      "CUSDEC",
                                                      "XTC"));
        }
    }
}
