// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;

namespace PostSharp.ImplementationDetails
{
    internal static class DeclarationBuilderProxyAspects
    {
        internal static readonly MethodBase BuildNewDeclarationMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts.IDeclarationBuilderService).GetMethod("BuildNewDeclaration");
        internal static readonly ProxyAspectAttribute BuildNewDeclarationAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts.IDeclarationBuilderService), "DeclarationBuilderService");
        internal static readonly MethodBase GenerateTaxlinesForDeclarationItemsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts.IDeclarationBuilderService).GetMethod("GenerateTaxlinesForDeclarationItems");
        internal static readonly ProxyAspectAttribute GenerateTaxlinesForDeclarationItemsAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts.IDeclarationBuilderService), "DeclarationBuilderService");
    }
}
