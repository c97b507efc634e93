// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    /// <summary>
    /// Keeps one reflected method handle and one ProxyAspectAttribute for each
    /// ITransportationService operation it lists, thirty pairs in all, every aspect bound to the
    /// "TransportationService" endpoint. Pairs share a name prefix, XMethod beside XAspect. The
    /// fields are static readonly and are filled once, in textual order, by the class's static
    /// initialization before first use. Each initializer reads no other field, so the order of
    /// pairs carries no meaning. A throwing lookup anywhere in the list makes every field in the
    /// class fail with TypeInitializationException, including pairs unrelated to the faulty
    /// operation.
    /// </summary>
    internal static class ProxyAspectCache2
    {
        /// <summary>
        /// The short name ITransportationService is found through the using directives. If another
        /// imported namespace also declared a type with that name, this line would fail to compile
        /// as an ambiguous reference.
        /// </summary>
        internal static readonly MethodBase DeleteBarcodeLabelMethod = typeof(ITransportationService).GetMethod("DeleteBarcodeLabel");
        /// <summary>
        /// A separate aspect object is created for each operation, even though all thirty receive
        /// identical constructor arguments.
        /// </summary>
        internal static readonly ProxyAspectAttribute DeleteBarcodeLabelAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetConsignmentSecurityDeclarationMethod = typeof(ITransportationService).GetMethod("GetConsignmentSecurityDeclaration");
        internal static readonly ProxyAspectAttribute GetConsignmentSecurityDeclarationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase DeleteConsignmentSecurityDeclarationMethod = typeof(ITransportationService).GetMethod("DeleteConsignmentSecurityDeclaration");
        internal static readonly ProxyAspectAttribute DeleteConsignmentSecurityDeclarationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// The lookup passes a name only. An added GenerateConsignmentSecurityDeclaration overload
        /// would make GetMethod throw AmbiguousMatchException, and the failed initialization would
        /// then block the barcode and air waybill pairs too.
        /// </summary>
        internal static readonly MethodBase GenerateConsignmentSecurityDeclarationMethod = typeof(ITransportationService).GetMethod("GenerateConsignmentSecurityDeclaration");
        internal static readonly ProxyAspectAttribute GenerateConsignmentSecurityDeclarationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetConsignmentSecurityDeclarationSiteConfigurationMethod = typeof(ITransportationService).GetMethod("GetConsignmentSecurityDeclarationSiteConfiguration");
        internal static readonly ProxyAspectAttribute GetConsignmentSecurityDeclarationSiteConfigurationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase PrintConsignmentSecurityDeclarationMethod = typeof(ITransportationService).GetMethod("PrintConsignmentSecurityDeclaration");
        internal static readonly ProxyAspectAttribute PrintConsignmentSecurityDeclarationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase SaveConsignmentSecurityDeclarationMethod = typeof(ITransportationService).GetMethod("SaveConsignmentSecurityDeclaration");
        internal static readonly ProxyAspectAttribute SaveConsignmentSecurityDeclarationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase SaveFreightStatusUpdateMethod = typeof(ITransportationService).GetMethod("SaveFreightStatusUpdate");
        internal static readonly ProxyAspectAttribute SaveFreightStatusUpdateAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// The string must match the interface method's casing exactly, "SendFwbMessage" as
        /// written. Any other casing returns null.
        /// </summary>
        internal static readonly MethodBase SendFwbMessageMethod = typeof(ITransportationService).GetMethod("SendFwbMessage");
        internal static readonly ProxyAspectAttribute SendFwbMessageAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase UpdateFwbStatusMethod = typeof(ITransportationService).GetMethod("UpdateFwbStatus");
        internal static readonly ProxyAspectAttribute UpdateFwbStatusAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetConsolidationOceanDocumentMethod = typeof(ITransportationService).GetMethod("GetConsolidationOceanDocument");
        internal static readonly ProxyAspectAttribute GetConsolidationOceanDocumentAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// On an interface, GetMethod ignores methods the contract inherits from other interfaces.
        /// An operation moved to a base contract would leave this handle null.
        /// </summary>
        internal static readonly MethodBase GetEnterpriseAirWaybillConfigurationMethod = typeof(ITransportationService).GetMethod("GetEnterpriseAirWaybillConfiguration");
        internal static readonly ProxyAspectAttribute GetEnterpriseAirWaybillConfigurationAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetFreightStatusUpdateMethod = typeof(ITransportationService).GetMethod("GetFreightStatusUpdate");
        internal static readonly ProxyAspectAttribute GetFreightStatusUpdateAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetShipmentHouseOceanDocumentMethod = typeof(ITransportationService).GetMethod("GetShipmentHouseOceanDocument");
        internal static readonly ProxyAspectAttribute GetShipmentHouseOceanDocumentAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetShipmentMasterOceanDocumentMethod = typeof(ITransportationService).GetMethod("GetShipmentMasterOceanDocument");
        internal static readonly ProxyAspectAttribute GetShipmentMasterOceanDocumentAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// BuildCollectionNote and BuildDeliveryNote are separate lookups with separate aspects.
        /// Neither depends on the other being present.
        /// </summary>
        internal static readonly MethodBase BuildCollectionNoteMethod = typeof(ITransportationService).GetMethod("BuildCollectionNote");
        internal static readonly ProxyAspectAttribute BuildCollectionNoteAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase BuildDeliveryNoteMethod = typeof(ITransportationService).GetMethod("BuildDeliveryNote");
        internal static readonly ProxyAspectAttribute BuildDeliveryNoteAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase SaveAirWaybillMethod = typeof(ITransportationService).GetMethod("SaveAirWaybill");
        internal static readonly ProxyAspectAttribute SaveAirWaybillAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetAirWaybillMethod = typeof(ITransportationService).GetMethod("GetAirWaybill");
        internal static readonly ProxyAspectAttribute GetAirWaybillAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase DeleteAirWaybillMethod = typeof(ITransportationService).GetMethod("DeleteAirWaybill");
        internal static readonly ProxyAspectAttribute DeleteAirWaybillAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// The four IataOtherChargeCodeMaintenance operations (Get, Create, Update and Delete) each
        /// resolve on their own. Removing one from the interface nulls only that handle, while its
        /// aspect is still constructed.
        /// </summary>
        internal static readonly MethodBase GetIataOtherChargeCodeMaintenanceMethod = typeof(ITransportationService).GetMethod("GetIataOtherChargeCodeMaintenance");
        internal static readonly ProxyAspectAttribute GetIataOtherChargeCodeMaintenanceAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase CreateIataOtherChargeCodeMaintenanceMethod = typeof(ITransportationService).GetMethod("CreateIataOtherChargeCodeMaintenance");
        internal static readonly ProxyAspectAttribute CreateIataOtherChargeCodeMaintenanceAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase UpdateIataOtherChargeCodeMaintenanceMethod = typeof(ITransportationService).GetMethod("UpdateIataOtherChargeCodeMaintenance");
        internal static readonly ProxyAspectAttribute UpdateIataOtherChargeCodeMaintenanceAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase DeleteIataOtherChargeCodeMaintenanceMethod = typeof(ITransportationService).GetMethod("DeleteIataOtherChargeCodeMaintenance");
        internal static readonly ProxyAspectAttribute DeleteIataOtherChargeCodeMaintenanceAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetIataOtherChargeCodeSummariesMethod = typeof(ITransportationService).GetMethod("GetIataOtherChargeCodeSummaries");
        internal static readonly ProxyAspectAttribute GetIataOtherChargeCodeSummariesAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// PrintAirWaybill, GenerateAirWaybill and GetAirWaybillTerms are not next to
        /// SaveAirWaybill, GetAirWaybill and DeleteAirWaybill. Grouping has no effect here, since
        /// each field is found by its own name.
        /// </summary>
        internal static readonly MethodBase PrintAirWaybillMethod = typeof(ITransportationService).GetMethod("PrintAirWaybill");
        internal static readonly ProxyAspectAttribute PrintAirWaybillAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GenerateAirWaybillMethod = typeof(ITransportationService).GetMethod("GenerateAirWaybill");
        internal static readonly ProxyAspectAttribute GenerateAirWaybillAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetAirWaybillTermsMethod = typeof(ITransportationService).GetMethod("GetAirWaybillTerms");
        internal static readonly ProxyAspectAttribute GetAirWaybillTermsAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        /// <summary>
        /// SaveBarcodeLabel and GetBarcodeLabel sit at the end, apart from DeleteBarcodeLabel at
        /// the top. Because each initializer stands alone, that spacing changes nothing.
        /// </summary>
        internal static readonly MethodBase SaveBarcodeLabelMethod = typeof(ITransportationService).GetMethod("SaveBarcodeLabel");
        internal static readonly ProxyAspectAttribute SaveBarcodeLabelAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
        internal static readonly MethodBase GetBarcodeLabelMethod = typeof(ITransportationService).GetMethod("GetBarcodeLabel");
        /// <summary>
        /// The endpoint string is repeated in every aspect here, so renaming the endpoint means
        /// editing all thirty constructor calls.
        /// </summary>
        internal static readonly ProxyAspectAttribute GetBarcodeLabelAspect = new ProxyAspectAttribute(typeof(ITransportationService), "TransportationService");
    }
}
