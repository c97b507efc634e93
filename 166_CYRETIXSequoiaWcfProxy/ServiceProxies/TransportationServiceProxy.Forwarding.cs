// Written for the build: the members the TransportationServiceProxy pieces call to hand a call on to the service (no file held them).

using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class TransportationServiceProxy
    {
        /// <summary>
        /// Each private Invoke method here is the last step of a proxied call. A binding nested in
        /// TransportationServiceProxy calls it with the request it unpacked from the interception
        /// arguments. The method passes that request to the same-named operation of an
        /// ITransportationService object obtained from ServiceChannel.Create. These methods are
        /// private, and the nested binding classes can still reach them because C# lets a nested
        /// type use its container's private members. Moving a binding outside the class would lose
        /// that access.
        /// </summary>
        private CreateIataOtherChargeCodeMaintenanceResponse InvokeCreateIataOtherChargeCodeMaintenance(CreateIataOtherChargeCodeMaintenanceRequest request)
        {
            // ServiceChannel.Create is called again on every call and nothing is stored on the
            // proxy. The response comes back unchanged. Any exception from Create or from the
            // operation is not caught here and travels back through the binding to the aspect.
            return ServiceChannel.Create<ITransportationService>().CreateIataOtherChargeCodeMaintenance(request);
        }

        /// <summary>
        /// Reached from DeleteBarcodeLabelBinding.Invoke. The request reference is passed on
        /// untouched, so a null request reaches the service call as null.
        /// </summary>
        private DeleteBarcodeLabelResponse InvokeDeleteBarcodeLabel(DeleteBarcodeLabelRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeleteBarcodeLabel(request);
        }

        private DeleteConsignmentSecurityDeclarationResponse InvokeDeleteConsignmentSecurityDeclaration(DeleteConsignmentSecurityDeclarationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeleteConsignmentSecurityDeclaration(request);
        }

        /// <summary>
        /// Create, update, delete and get for IATA other charge code maintenance each have their
        /// own forwarder and their own binding. They share no code beyond this one-line pattern.
        /// </summary>
        private DeleteIataOtherChargeCodeMaintenanceResponse InvokeDeleteIataOtherChargeCodeMaintenance(DeleteIataOtherChargeCodeMaintenanceRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeleteIataOtherChargeCodeMaintenance(request);
        }

        /// <summary>
        /// The air waybill forwarders for generate, get terms and print are reached from
        /// GenerateAirWaybillBinding, GetAirWaybillTermsBinding and PrintAirWaybillBinding.
        /// </summary>
        private GenerateAirWaybillResponse InvokeGenerateAirWaybill(GenerateAirWaybillRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GenerateAirWaybill(request);
        }

        /// <summary>
        /// The consignment security declaration group has six forwarders: generate, get, get site
        /// configuration, delete, print and save.
        /// </summary>
        private GenerateConsignmentSecurityDeclarationResponse InvokeGenerateConsignmentSecurityDeclaration(GenerateConsignmentSecurityDeclarationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GenerateConsignmentSecurityDeclaration(request);
        }

        private GetAirWaybillTermsResponse InvokeGetAirWaybillTerms(GetAirWaybillTermsRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetAirWaybillTerms(request);
        }

        private GetBarcodeLabelResponse InvokeGetBarcodeLabel(GetBarcodeLabelRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetBarcodeLabel(request);
        }

        private GetConsignmentSecurityDeclarationResponse InvokeGetConsignmentSecurityDeclaration(GetConsignmentSecurityDeclarationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetConsignmentSecurityDeclaration(request);
        }

        private GetConsignmentSecurityDeclarationSiteConfigurationResponse InvokeGetConsignmentSecurityDeclarationSiteConfiguration(GetConsignmentSecurityDeclarationSiteConfigurationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetConsignmentSecurityDeclarationSiteConfiguration(request);
        }

        /// <summary>
        /// Called through GetEnterpriseAirWaybillConfigurationBinding. As in every forwarder, the
        /// generic argument to Create selects the contract interface that is called.
        /// </summary>
        private GetEnterpriseAirWaybillConfigurationResponse InvokeGetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetEnterpriseAirWaybillConfiguration(request);
        }

        /// <summary>
        /// GetFreightStatusUpdate and SaveFreightStatusUpdate further down are separate forwarders
        /// with separate bindings, one for each operation.
        /// </summary>
        private GetFreightStatusUpdateResponse InvokeGetFreightStatusUpdate(GetFreightStatusUpdateRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetFreightStatusUpdate(request);
        }

        private GetIataOtherChargeCodeMaintenanceResponse InvokeGetIataOtherChargeCodeMaintenance(GetIataOtherChargeCodeMaintenanceRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetIataOtherChargeCodeMaintenance(request);
        }

        private GetIataOtherChargeCodeSummariesResponse InvokeGetIataOtherChargeCodeSummaries(GetIataOtherChargeCodeSummariesRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetIataOtherChargeCodeSummaries(request);
        }

        /// <summary>
        /// Reads of house and master ocean documents each go through their own binding to one of
        /// these two forwarders.
        /// </summary>
        private GetShipmentHouseOceanDocumentResponse InvokeGetShipmentHouseOceanDocument(GetShipmentHouseOceanDocumentRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetShipmentHouseOceanDocument(request);
        }

        private GetShipmentMasterOceanDocumentResponse InvokeGetShipmentMasterOceanDocument(GetShipmentMasterOceanDocumentRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetShipmentMasterOceanDocument(request);
        }

        private PrintAirWaybillResponse InvokePrintAirWaybill(PrintAirWaybillRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().PrintAirWaybill(request);
        }

        private PrintConsignmentSecurityDeclarationResponse InvokePrintConsignmentSecurityDeclaration(PrintConsignmentSecurityDeclarationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().PrintConsignmentSecurityDeclaration(request);
        }

        private SaveBarcodeLabelResponse InvokeSaveBarcodeLabel(SaveBarcodeLabelRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().SaveBarcodeLabel(request);
        }

        private SaveConsignmentSecurityDeclarationResponse InvokeSaveConsignmentSecurityDeclaration(SaveConsignmentSecurityDeclarationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().SaveConsignmentSecurityDeclaration(request);
        }

        private SaveFreightStatusUpdateResponse InvokeSaveFreightStatusUpdate(SaveFreightStatusUpdateRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().SaveFreightStatusUpdate(request);
        }

        /// <summary>
        /// SendFwbMessage and UpdateFwbStatus forward to operations of ITransportationService, not
        /// of the message processing contract whose namespace is also imported.
        /// </summary>
        private SendFwbMessageResponse InvokeSendFwbMessage(SendFwbMessageRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().SendFwbMessage(request);
        }

        private UpdateFwbStatusResponse InvokeUpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().UpdateFwbStatus(request);
        }

        /// <summary>
        /// The request type must match the operation's parameter exactly. The binding casts its
        /// arguments to Arguments&lt;UpdateIataOtherChargeCodeMaintenanceRequest&gt; before it
        /// calls this method.
        /// </summary>
        private UpdateIataOtherChargeCodeMaintenanceResponse InvokeUpdateIataOtherChargeCodeMaintenance(UpdateIataOtherChargeCodeMaintenanceRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().UpdateIataOtherChargeCodeMaintenance(request);
        }
    }
}
