// Written for the build: the members the DeclarationBuilderServiceProxy pieces call to hand a call on to the service (no file held them).

using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class DeclarationBuilderServiceProxy
    {
        private BuildNewDeclarationResponse BuildNewDeclarationCore(BuildNewDeclarationRequest request)
        {
            return ServiceChannel.Create<IDeclarationBuilderService>().BuildNewDeclaration(request);
        }

        private GenerateTaxlinesForDeclarationItemsResponse GenerateTaxlinesForDeclarationItemsCore(GenerateTaxlinesForDeclarationItemsRequest request)
        {
            return ServiceChannel.Create<IDeclarationBuilderService>().GenerateTaxlinesForDeclarationItems(request);
        }
    }
}
