// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    /// <summary>
    /// Every member is a static readonly field set by the type initializer. The runtime runs that
    /// initializer once, on first use of the class, and makes it thread-safe. The initializers run
    /// top to bottom. If any one of them throws, the whole class fails with a
    /// TypeInitializationException, and from then on none of its handles or aspects can be read.
    /// </summary>
    internal static class CdsProxyBindings
    {
        /// <summary>
        /// GetMethod with a bare name searches only the public members declared on the interface
        /// itself, and it compares names case-sensitively. It returns null when no member has that
        /// name, which leaves this field null without any error. It throws AmbiguousMatchException
        /// when the interface declares overloads of the name, which by the rule above breaks the
        /// whole class. It does not find a member that ICdsDeclarationService only inherits from
        /// another interface.
        /// </summary>
        internal static readonly MethodBase GetTransportChargesMethodOfPaymentsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetTransportChargesMethodOfPayments");
        /// <summary>
        /// Every aspect in this class gets the same two arguments: typeof ICdsDeclarationService
        /// and "CdsDeclarationService", which is the contract's name without its leading I. A new
        /// entry for this contract copies both values, and it still gets its own instance rather
        /// than sharing one.
        /// </summary>
        internal static readonly ProxyAspectAttribute ProxyAspect77 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// Handles and aspects are laid out in pairs, handle first and aspect directly below.
        /// Adding or removing an operation touches both lines so the layout stays aligned.
        /// </summary>
        internal static readonly MethodBase SaveCdsMessageLogMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("SaveCdsMessageLog");
        internal static readonly ProxyAspectAttribute ProxyAspect78 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// The fields are typed as MethodBase, but GetMethod gives back a MethodInfo or null. A
        /// MethodInfo fits because MethodInfo derives from MethodBase.
        /// </summary>
        internal static readonly MethodBase GetCdsMessagesMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetCdsMessages");
        internal static readonly ProxyAspectAttribute ProxyAspect79 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetRawMessageMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetRawMessage");
        internal static readonly ProxyAspectAttribute ProxyAspect80 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GenerateImportDeclarationReportMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GenerateImportDeclarationReport");
        internal static readonly ProxyAspectAttribute ProxyAspect81 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// The string is the only link to the contract member. If the interface method is renamed,
        /// this line still compiles, but the handle turns null at run time. The same holds for
        /// every handle in the class.
        /// </summary>
        internal static readonly MethodBase GenerateExportDeclarationReportMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GenerateExportDeclarationReport");
        internal static readonly ProxyAspectAttribute ProxyAspect82 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetReportInformationMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetReportInformation");
        internal static readonly ProxyAspectAttribute ProxyAspect83 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// typeof binds the contract type when the code is compiled. A type name that does not
        /// exist therefore fails the build, while a wrong method-name string only shows up as a
        /// null at run time.
        /// </summary>
        internal static readonly MethodBase GetDeclarationsNotLinkedToJobMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetDeclarationsNotLinkedToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect84 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetJobAssociationInformationMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetJobAssociationInformation");
        internal static readonly ProxyAspectAttribute ProxyAspect85 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetMaximumNumberOfDeclarationItemsAllowedMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetMaximumNumberOfDeclarationItemsAllowed");
        internal static readonly ProxyAspectAttribute ProxyAspect86 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetCdsDeclarationStateMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetCdsDeclarationState");
        internal static readonly ProxyAspectAttribute ProxyAspect87 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase SaveDeclarationNotificationMessageMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("SaveDeclarationNotificationMessage");
        internal static readonly ProxyAspectAttribute ProxyAspect88 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetDeclarationErrorsFromMessageMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetDeclarationErrorsFromMessage");
        internal static readonly ProxyAspectAttribute ProxyAspect89 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetCdsDeclarationTemplatesMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("GetCdsDeclarationTemplates");
        internal static readonly ProxyAspectAttribute ProxyAspect90 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase SaveCdsDeclarationTemplateMethod = typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService).GetMethod("SaveCdsDeclarationTemplate");
        internal static readonly ProxyAspectAttribute ProxyAspect91 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// From here on the contract is written by its short name, resolved through the using
        /// directive for the ServiceContracts namespace. The lines above spell the namespace out in
        /// full, so only these later lines depend on that using directive staying in place.
        /// </summary>
        internal static readonly MethodBase UpdateCdsMessageLogActionByMessageIdMethod = typeof(ICdsDeclarationService).GetMethod("UpdateCdsMessageLogActionByMessageId");
        /// <summary>
        /// The numbered aspect names jump from 91 to 107 here, so the numbers are not consecutive.
        /// A new aspect needs a name that no other field in the class already uses; that uniqueness
        /// is all the compiler checks.
        /// </summary>
        internal static readonly ProxyAspectAttribute ProxyAspect107 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase SetHeliosMessageIdOnCdsMessageLogMethod = typeof(ICdsDeclarationService).GetMethod("SetHeliosMessageIdOnCdsMessageLog");
        internal static readonly ProxyAspectAttribute ProxyAspect108 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetAvailableCdsDeclarationsForCtcMovementMethod = typeof(ICdsDeclarationService).GetMethod("GetAvailableCdsDeclarationsForCtcMovement");
        internal static readonly ProxyAspectAttribute ProxyAspect109 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase SaveOfflineExportDeclarationMethod = typeof(ICdsDeclarationService).GetMethod("SaveOfflineExportDeclaration");
        internal static readonly ProxyAspectAttribute ProxyAspect110 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetCdsOfflineExportDeclarationMethod = typeof(ICdsDeclarationService).GetMethod("GetCdsOfflineExportDeclaration");
        internal static readonly ProxyAspectAttribute ProxyAspect111 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetCdsOfflineExportDeclarationByMovementReferenceNumberMethod = typeof(ICdsDeclarationService).GetMethod("GetCdsOfflineExportDeclarationByMovementReferenceNumber");
        internal static readonly ProxyAspectAttribute ProxyAspect112 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase DeleteCdsOfflineExportDeclarationMethod = typeof(ICdsDeclarationService).GetMethod("DeleteCdsOfflineExportDeclaration");
        internal static readonly ProxyAspectAttribute ProxyAspect113 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetCdsOfflineExportDeclarationInformationMethod = typeof(ICdsDeclarationService).GetMethod("GetCdsOfflineExportDeclarationInformation");
        internal static readonly ProxyAspectAttribute ProxyAspect114 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetRawOfflineExportMessageMethod = typeof(ICdsDeclarationService).GetMethod("GetRawOfflineExportMessage");
        internal static readonly ProxyAspectAttribute ProxyAspect115 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// The aspect constructor receives only the contract type and the endpoint name, never the
        /// handle. Building the aspect therefore succeeds whether or not the handle just above it
        /// resolved.
        /// </summary>
        internal static readonly MethodBase CreateOfflineExportMessageMethod = typeof(ICdsDeclarationService).GetMethod("CreateOfflineExportMessage");
        internal static readonly ProxyAspectAttribute ProxyAspect116 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase SetHeliosMessageIdOnOfflineExportMessageMethod = typeof(ICdsDeclarationService).GetMethod("SetHeliosMessageIdOnOfflineExportMessage");
        internal static readonly ProxyAspectAttribute ProxyAspect117 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetOfflineExportMessagesMethod = typeof(ICdsDeclarationService).GetMethod("GetOfflineExportMessages");
        internal static readonly ProxyAspectAttribute ProxyAspect118 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        internal static readonly MethodBase GetSupplementaryExportDeclarationInformationMethod = typeof(ICdsDeclarationService).GetMethod("GetSupplementaryExportDeclarationInformation");
        internal static readonly ProxyAspectAttribute ProxyAspect119 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
        /// <summary>
        /// New pairs can be appended after this one. No field reads another, so the order of
        /// initializers matters only for which entries have already run when an earlier one throws.
        /// </summary>
        internal static readonly MethodBase GetCdsDeclarationInLastKnownAcceptedStateMethod = typeof(ICdsDeclarationService).GetMethod("GetCdsDeclarationInLastKnownAcceptedState");
        internal static readonly ProxyAspectAttribute ProxyAspect120 = new ProxyAspectAttribute(typeof(ICdsDeclarationService), "CdsDeclarationService");
    }
}
