/*
 * Builds declaration and template view objects and fills their lookup lists from the CDS
 * declaration service. Both create methods construct the view object and pass it through one
 * shared population step. That step loads representations, goods location types and qualifiers,
 * then the declaration types allowed for the view object's internal declaration type. Finally it
 * calls the virtual PopulateViewObject so subclasses can add their own lists. The service is
 * queried afresh for each view object built.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder
{
    public class CdsDeclarationViewObjectBaseBuilder : ICdsDeclarationViewObjectBuilder
    {
        public ICdsDeclarationServiceClient CdsDeclarationServiceClient { get; }

        public IDomainEntitiesProvider DomainEntitiesProvider { get; }

        public CdsDeclarationViewObjectBaseBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
            CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        public CdsDeclarationViewObject CreateViewObject(ICdsDeclaration cdsDeclaration)
        {
            var viewObject = new CdsDeclarationViewObject(cdsDeclaration, DomainEntitiesProvider);
            DoPopulateViewObject(viewObject);
            return viewObject;
        }

        public CdsDeclarationTemplateViewObject CreateTemplateViewObject(ICdsDeclarationTemplate cdsDeclaration)
        {
            // The template view object goes through the same population as a declaration, because
            // DoPopulateViewObject accepts it as a CdsDeclarationViewObject.
            var viewObject = new CdsDeclarationTemplateViewObject(cdsDeclaration, DomainEntitiesProvider);
            DoPopulateViewObject(viewObject);
            return viewObject;
        }

        private void DoPopulateViewObject(CdsDeclarationViewObject viewObject)
        {
            viewObject.SetupRepresentations(CdsDeclarationServiceClient.GetRepresentations());
            viewObject.SetupGoodsLocationTypes(CdsDeclarationServiceClient.GetAvailableGoodsLocationTypes());
            viewObject.SetupGoodsLocationQualifiers(CdsDeclarationServiceClient.GetAvailableGoodsLocationQualifiers());

            // InternalDeclarationType is read from the freshly constructed view object, so it must
            // already be set there. Its id is wrapped as a lookup identifier to ask the service
            // which declaration types that internal type allows.
            var declarationLookupIdentifier = DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICdsInternalDeclarationTypeLookup>(viewObject.InternalDeclarationType.Id);
            var allowedTypes = CdsDeclarationServiceClient.GetAvailableDeclarationTypes(declarationLookupIdentifier);
            viewObject.SetupDeclarationTypes(CreateAllowedTypeViewObjects(allowedTypes));
            // The subclass hook runs last, after all the shared lists are in place.
            PopulateViewObject(viewObject);
        }

        private IList<DeclarationTypeViewObject> CreateAllowedTypeViewObjects(IList<ICdsDeclarationType> allowedTypes)
        {
            var declarationTypeViewObjects = new List<DeclarationTypeViewObject>();
            // IsBold is copied from each declaration type onto its view object; an empty allowed
            // list yields an empty list.
            declarationTypeViewObjects.AddRange(allowedTypes.Select(x => new DeclarationTypeViewObject(x) { IsBold = x.IsBold }));
            return declarationTypeViewObjects;
        }

        /// <summary>
        /// Empty by default, so this base builder produces only the shared lists.
        /// </summary>
        protected virtual void PopulateViewObject(CdsDeclarationViewObject viewObject)
        {
        }
    }
}
