// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    /// <summary>
    /// Despite the class name, nothing here stores results of service calls. The class is only
    /// static readonly fields, each set once by the type initializer on first use and unchanged
    /// afterwards. Initializers run in text order, and an exception in any one fails the whole
    /// class with a TypeInitializationException.
    /// </summary>
    internal static class DeclarationProxyCache
    {
        /// <summary>
        /// GetMethod matches the bare name against the public members declared on
        /// IDeclarationService itself, case-sensitively. It yields null when no member has the
        /// name, with no error at this point. It throws AmbiguousMatchException when the name is
        /// overloaded, which fails the entire class.
        /// </summary>
        internal static readonly MethodBase GetGbDeclarationByIdMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetGbDeclarationById");
        /// <summary>
        /// Each aspect here gets typeof IDeclarationService and "DeclarationService", the contract
        /// name without its leading I. Every pair has its own instance, even though the constructor
        /// arguments are identical.
        /// </summary>
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect377 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        /// <summary>
        /// Lookup is by name alone, and parameter types play no part. Distinct suffixes such as
        /// ById and ByDucr are what let a bare GetMethod call pick exactly one member.
        /// </summary>
        internal static readonly MethodBase GetGbDeclarationByDucrMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetGbDeclarationByDucr");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect378 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetRemovalDeclarationMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetRemovalDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect379 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        /// <summary>
        /// The field type is MethodBase, and the MethodInfo that GetMethod returns fits it because
        /// MethodInfo derives from MethodBase.
        /// </summary>
        internal static readonly MethodBase GetLastAcceptedResponseMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetLastAcceptedResponse");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect380 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetDeclarationUcrPartNumbersAssociatedToDeclarationMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetDeclarationUcrPartNumbersAssociatedToDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect381 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase UpdateDeclarationDefaultsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("UpdateDeclarationDefaults");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect382 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        /// <summary>
        /// typeof binds the contract type at compile time. A type name that does not exist fails
        /// the build, unlike a wrong method-name string.
        /// </summary>
        internal static readonly MethodBase GetUnarrivedRoadDeclarationsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetUnarrivedRoadDeclarations");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect383 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase ArriveRoadDeclarationsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("ArriveRoadDeclarations");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect384 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase CreateDeclarationDefaultsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("CreateDeclarationDefaults");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect385 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        /// <summary>
        /// A rename on the interface side still compiles here, because the name is only a string.
        /// The handle just turns null at run time, so the matching string has to be changed along
        /// with the contract member.
        /// </summary>
        internal static readonly MethodBase GetDeclarationItemCountAssociatedToShipmentsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("GetDeclarationItemCountAssociatedToShipments");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect386 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        /// <summary>
        /// The aspect constructor is never handed the method handle. The aspect is therefore
        /// created whether or not the handle above it resolved.
        /// </summary>
        internal static readonly MethodBase InterrogateUnclearedImportDeclarationsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("InterrogateUnclearedImportDeclarations");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect387 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase UpdateDeclarationStatusByNaturalKeyMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("UpdateDeclarationStatusByNaturalKey");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect388 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase SetManualClearanceStateMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("SetManualClearanceState");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect389 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        internal static readonly MethodBase UpdateDeclarationIcsCodeMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService).GetMethod("UpdateDeclarationIcsCode");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect390 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService), "DeclarationService");
        /// <summary>
        /// From here on the contract is written by its short name, resolved through the using
        /// directive for the ServiceContracts namespace. Only these later lines depend on that
        /// directive; the ones above spell the namespace out.
        /// </summary>
        internal static readonly MethodBase GetDeclarationsForFsdMethod = typeof(IDeclarationService).GetMethod("GetDeclarationsForFsd");
        /// <summary>
        /// The aspect names run from 377 to 390 above and from 347 to 361 below, so the order in
        /// the class does not follow the numbers. The compiler only needs each field name to be
        /// unique within the class.
        /// </summary>
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect347 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetFsdDeclarationMethod = typeof(IDeclarationService).GetMethod("GetFsdDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect348 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase LinkFsdToReportedDeclarationsMethod = typeof(IDeclarationService).GetMethod("LinkFsdToReportedDeclarations");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect349 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetCfspOrphanedSupplementarySummaryMethod = typeof(IDeclarationService).GetMethod("GetCfspOrphanedSupplementarySummary");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect350 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase UpdateCfspOrphanedSupplementarySummaryMethod = typeof(IDeclarationService).GetMethod("UpdateCfspOrphanedSupplementarySummary");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect351 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase AfterDeclarationSavedMethod = typeof(IDeclarationService).GetMethod("AfterDeclarationSaved");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect352 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetDeclarationDefaultDataMethod = typeof(IDeclarationService).GetMethod("GetDeclarationDefaultData");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect353 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetGbDeclarationMethod = typeof(IDeclarationService).GetMethod("GetGbDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect354 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase CreateGbDeclarationMethod = typeof(IDeclarationService).GetMethod("CreateGbDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect355 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        /// <summary>
        /// CreateAndSendGbDeclaration is a separate interface member from CreateGbDeclaration. It
        /// gets its own handle and its own aspect even though both aspects receive identical
        /// constructor arguments.
        /// </summary>
        internal static readonly MethodBase CreateAndSendGbDeclarationMethod = typeof(IDeclarationService).GetMethod("CreateAndSendGbDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect356 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase DeleteDeclarationMethod = typeof(IDeclarationService).GetMethod("DeleteDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect357 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase SendDeclarationMethod = typeof(IDeclarationService).GetMethod("SendDeclaration");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect358 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        internal static readonly MethodBase GetMeasurePreferenceCorrelationMethod = typeof(IDeclarationService).GetMethod("GetMeasurePreferenceCorrelation");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect359 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        /// <summary>
        /// This name begins with the full text of the previous one. GetMethod compares whole names,
        /// so the two lookups never pick up each other's member.
        /// </summary>
        internal static readonly MethodBase GetMeasurePreferenceCorrelationByMeasureGroupMethod = typeof(IDeclarationService).GetMethod("GetMeasurePreferenceCorrelationByMeasureGroup");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect360 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
        /// <summary>
        /// New pairs can be appended after this one. Since no field reads another, text order only
        /// decides which entries have already run if an earlier initializer throws.
        /// </summary>
        internal static readonly MethodBase GetCpcDetailsMethod = typeof(IDeclarationService).GetMethod("GetCpcDetails");
        internal static readonly ProxyAspectAttribute DeclarationProxyAspect361 = new ProxyAspectAttribute(typeof(IDeclarationService), "DeclarationService");
    }
}
