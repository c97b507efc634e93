/*
 * Builder for EIDR import declarations. It extends the import population with transport modes and
 * transport types, the same two lists the C21 builder adds.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder.Import
{
    public class CdsImportEidrDeclarationViewObjectBuilder : CdsImportDeclarationViewObjectBuilder
    {
        public CdsImportEidrDeclarationViewObjectBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IUserInfoService userInfoService)
            : base(serviceClientFactory, domainEntitiesProvider, lookupService, userInfoService)
        {
        }

        /// <summary>
        /// Called last in the import PopulateViewObject; both lists come from the base class's
        /// declaration service client.
        /// </summary>
        protected override void PopulateImportTypeSpecificProperties(CdsDeclarationViewObject viewObject)
        {
            viewObject.SetupTransportModes(CdsDeclarationServiceClient.GetTransportModes());
            viewObject.SetupTransportTypes(CdsDeclarationServiceClient.GetTransportTypes());
        }
    }
}
