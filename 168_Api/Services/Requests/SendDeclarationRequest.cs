/*
 * Sends an existing GB declaration as a message through SendObjectFromXmlBase, using the Gb Send
 * mapping and the identifier schema to locate it. The gateway is chosen per declaration by
 * DeclarationGatewayResolver. SendMessage logs the declaration's UCR, part number, type code and
 * item count, then passes the persistence controller a SendMessageRequest with message type
 * "CUSDEC" and the declaration type code, and returns that call's result.
 */
using System;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class SendDeclarationRequest : SendObjectFromXmlBase<Declaration>
    {
        public SendDeclarationRequest(ILoggingService logger, IUnityContainer injectionContainer, ISendMessageService sendMessageService)
            : base(logger, injectionContainer, sendMessageService)
        {

        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\Declaration\\Gb\\Send";
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationGbIdentifier.xsd";
        }

        protected override string GetGatewayName(Declaration businessObject)
        {

            // The resolver is taken from the container on each call and receives the whole
            // declaration to pick the gateway.
            return InjectionContainer.Resolve<DeclarationGatewayResolver>().GetGatewayName(businessObject);

        }

        private void LogDeclarationSend(string ducr, string ducrPartNumber, string declarationType, int noOfItems)
        {
            Logger.Trace(fluentLoggingMessage => fluentLoggingMessage.Message("Sending Declaration of Ducr {0}, DucrPartNumber {1}, Type {2} and Number Of Items {3}",
                ducr,
                ducrPartNumber,
                declarationType,
                noOfItems));
        }

        protected override bool SendMessage(Declaration declaration, string gatewayName, ISendMessageService sendMessageService, IPersistenceController persistenceController)
        {
            // The casts require the declaration to be a DeclarationDataRow with a SadHeaderDataRow
            // header and a DeclarationTypeDataRow type; any other runtime type throws
            // InvalidCastException before anything is sent.
            LogDeclarationSend(((SadHeaderDataRow)declaration.SadHeader).DeclarationUcr, ((SadHeaderDataRow)declaration.SadHeader).DeclartionUcrPartNumber, ((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).Code, ((SadHeaderDataRow)declaration.SadHeader).DeclarationItems.Count);
            // The boolean returned by the persistence controller is passed back unchanged as the
            // send result.
            return persistenceController.SendMessage(new SendMessageRequest(sendMessageService, declaration, gatewayName, "CUSDEC",
                ((DeclarationTypeDataRow)(((DeclarationDataRow)declaration).DeclarationType)).Code));
        }

    }
}
