using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    /// <summary>
    /// Extension methods for converting declaration defaults data to/from domain entities
    /// </summary>
    public static class CdsCrmDeclarationDefaultDataExtensions
    {
	    public static ICdsCrmDeclarationDefaultData ToData(this ICdsCrmDeclarationDefault domain)
	    {
		    ICdsCrmDeclarationDefaultData dataRecord = new CdsCrmDeclarationDefaultData();
		    dataRecord.InjectFrom(domain);

            dataRecord.CdsCrmDeclarationDefaultId = domain.Id;
            dataRecord.AccountId = domain.Account.Id;
            // Null-conditional reads turn an absent reference into a null id instead of throwing.
            dataRecord.CountryId = domain.Country?.Id;
            dataRecord.RepresentationId = domain.Representation?.Id;
            dataRecord.NonInventoryLinkedDeclarationTypeId = domain.NonInventoryLinkedDeclarationType?.Id;
            dataRecord.InventoryLinkedOceanDeclarationTypeId = domain.InventoryLinkedOceanDeclarationType?.Id;
            dataRecord.PackageTypeId = domain.PackageType?.Id;
		    return dataRecord;
	    }

        public static ICdsCrmDeclarationDefault ToDomain(this ICdsCrmDeclarationDefaultData data, ICdsDeclarationDataProvider cdsDeclarationDataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            ICdsCrmDeclarationDefault domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsCrmDeclarationDefault>(data.CdsCrmDeclarationDefaultId);
            domain.InjectFrom(data);
			domain.Account = domainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(data.AccountId);
            if (data.CountryId.HasValue)
            {
                domain.Country = lookupService.GetSingleLookup<ICountryLookup>($"Id = '{data.CountryId.Value}'");
            }

            if (data.RepresentationId.HasValue)
            {
                // Representations do not go through the lookup service; the whole list is loaded
                // from the data provider and searched in memory on every call that carries a
                // representation id.
                var representations = cdsDeclarationDataProvider.GetRepresentations();
                ICdsRepresentationData representationData = null;
                // A null list is treated the same as finding no match.
                if (representations != null)
                {
                    representationData = representations.FirstOrDefault(x => x.RepresentationId == data.RepresentationId.Value);    
                }
                
                if (representationData != null)
                {
                    // The representation entity is built the same create-then-inject way as the
                    // parent, keyed by the matched record's id.
                    ICdsRepresentation representation = domainEntitiesProvider.CreateSequoiaEntity<ICdsRepresentation>(representationData.RepresentationId);
                    representation.InjectFrom(representationData);
                    domain.Representation = representation;    
                }
            }

            if (data.NonInventoryLinkedDeclarationTypeId.HasValue)
            {
                domain.NonInventoryLinkedDeclarationType = lookupService.GetSingleLookup<ICdsDeclarationTypeLookup>($"Id = '{data.NonInventoryLinkedDeclarationTypeId.Value}'");
            }
            
            // Both declaration-type fields use the same lookup type and differ only in which id
            // they read.
            if (data.InventoryLinkedOceanDeclarationTypeId.HasValue)
            {
				domain.InventoryLinkedOceanDeclarationType = lookupService.GetSingleLookup<ICdsDeclarationTypeLookup>($"Id = '{data.InventoryLinkedOceanDeclarationTypeId.Value}'");
            }

            if (data.PackageTypeId.HasValue)
            {
                domain.PackageType = lookupService.GetSingleLookup<ICdsPackageTypeLookup>($"Id = '{data.PackageTypeId.Value}'");
            }
            return domain;
        }
    }
}
