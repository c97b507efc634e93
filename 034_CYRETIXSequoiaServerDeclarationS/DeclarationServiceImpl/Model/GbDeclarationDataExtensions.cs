using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbDeclarationDataExtensions
    {
        public static IGbDeclaration ToDomain(this IGbDeclarationData declarationData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // Creating the entity through the provider with the data's id gives the domain object
            // its identity before any property is filled.
            IGbDeclaration declarationDomain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>(declarationData.DeclarationId);

            declarationDomain.InjectFrom(declarationData);

            if (declarationData.SadResponse != null)
                declarationDomain.SadResponse = declarationData.SadResponse.ToDomain(domainEntitiesProvider, lookupService);

            if (declarationData.SadAcceptanceSummary != null)
                declarationDomain.SadAcceptanceSummary = declarationData.SadAcceptanceSummary.ToDomain(domainEntitiesProvider, lookupService);

            // Declarant, consignee and consignor all go through the party mapping, so each gets
            // its own entity created under its own party id.
            if (declarationData.Declarant != null)
                declarationDomain.Declarant = declarationData.Declarant.ToDomain(domainEntitiesProvider, lookupService);

            if (declarationData.Consignee != null)
                declarationDomain.Consignee = declarationData.Consignee.ToDomain(domainEntitiesProvider, lookupService);

            if (declarationData.Consignor != null)
                declarationDomain.Consignor = declarationData.Consignor.ToDomain(domainEntitiesProvider, lookupService);


            // Each optional id is checked for a value first. A null id skips the lookup and leaves
            // the property as InjectFrom or the provider left it.
            if (declarationData.InvoiceAmountCurrencyId != null)
                declarationDomain.InvoiceAmountCurrency = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(string.Format("Id = '{0}'", declarationData.InvoiceAmountCurrencyId.Value));

            if (declarationData.DispatchCountryId != null)
                declarationDomain.DispatchCountry = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("Id = '{0}'", declarationData.DispatchCountryId.Value));

            if (declarationData.GoodsLocationPortId != null)
                declarationDomain.GoodsLocationPort = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IUnLocationLookup>(string.Format("Id = '{0}'", declarationData.GoodsLocationPortId.Value));

            if (declarationData.GoodsLocationShedId != null)
                declarationDomain.GoodsLocationShed = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IShedLookup>(string.Format("Id = '{0}'", declarationData.GoodsLocationShedId.Value));

            // These four ids are formatted into queries without a null check, so all four lookups
            // run on every call.
            declarationDomain.DeclarationType = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IDeclarationTypeLookup>(string.Format("Id = '{0}'", declarationData.DeclarationTypeId));
            declarationDomain.TypeSubDivision = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ISubDivisionLookup>(string.Format("Id = '{0}'", declarationData.TypeSubDivisionsId));
            declarationDomain.DeclarantBadge = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IBadgeLookup>(string.Format("Id = '{0}'", declarationData.BadgeId));
            declarationDomain.DeclarantRepresentation = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IRepresentationLookup>(string.Format("Id = '{0}'", declarationData.DeclarantRepresentationId));

            if (declarationData.DeclarationCurrencyId != null)
                declarationDomain.DeclarationCurrency = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(string.Format("Id = '{0}'", declarationData.DeclarationCurrencyId.Value));

            if (declarationData.ValueBuildup != null)
                declarationDomain.ValueBuildUp = declarationData.ValueBuildup.ToDomain(domainEntitiesProvider, lookupService);

            if (declarationData.TransportModeAtBorderId != null)
                declarationDomain.TransportModeAtBorder = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ITransportModeLookup>(string.Format("Id = '{0}'", declarationData.TransportModeAtBorderId.Value));

            // A null item collection leaves Items as it was. Otherwise Items is replaced with a
            // new list holding one converted item per data item, in source order, so anything
            // Items held before is discarded.
            if (declarationData.DeclarationItems != null)
            {
                declarationDomain.Items = new System.Collections.Generic.List<IGbDeclarationItem>();
                foreach (var itemData in declarationData.DeclarationItems)
                {
                    declarationDomain.Items.Add(itemData.ToDomain(domainEntitiesProvider, lookupService));
                }
            }

            return declarationDomain;
        }
    }
}
