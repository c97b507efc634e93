using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService.CrmServiceImpl
{
    internal static class CdsAccountRelationshipsExtensions
    {
        internal static ICdsAccountRelationship ToDomain(this ICdsAccountRelationshipData data,
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var obj = domainEntitiesProvider.CreateSequoiaEntity<ICdsAccountRelationship>(data.CdsAccountRelationshipId);

            // InjectFrom handles the plain fields; the five account references are set below
            // because the data holds Guids while the domain holds lookups.
            obj.InjectFrom(data);

            obj.Customer = GetAccountLookup(data.CustomerId, lookupService);
            obj.Importer = GetAccountLookup(data.ImporterId, lookupService);
            obj.Exporter = GetAccountLookup(data.ExporterId, lookupService);
            obj.Buyer = GetAccountLookup(data.BuyerId, lookupService);
            obj.Seller = GetAccountLookup(data.SellerId, lookupService);

            return obj;
        }

        private static IAccountLookup GetAccountLookup(Guid? accountId, ISequoiaEntityLookupService lookupService)
        {
            // A missing id gives a null lookup without querying the service.
            if (!accountId.HasValue)
                return null;

            // The id is placed in a filter string, so a given Guid produces the text Id = '<that
            // Guid>'.
            return lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", accountId.Value));
        }

        internal static ICdsAccountRelationshipData ToData(this ICdsAccountRelationship domain)
        {
            ICdsAccountRelationshipData data = new CdsAccountRelationshipData();
            data.InjectFrom(domain);
            // Customer, Exporter and Importer are read without null checks, so the domain object
            // must carry all three.
            data.CustomerId = domain.Customer.Id;
            data.ExporterId = domain.Exporter.Id;
            data.ImporterId = domain.Importer.Id;
            // Buyer and Seller are optional: a null lookup or one whose Id is Guid.Empty is stored
            // as null.
            data.BuyerId = (domain.Buyer != null && domain.Buyer.Id != Guid.Empty) ? domain.Buyer?.Id : null;
            data.SellerId = (domain.Seller != null && domain.Seller.Id != Guid.Empty) ? domain.Seller?.Id : null;

            return data;
        }

        /// <summary>
        /// Customer, Exporter and Importer ids are non-nullable here, while Seller and Buyer may be
        /// null.
        /// </summary>
        private class CdsAccountRelationshipData : ICdsAccountRelationshipData
        {
            public Guid CdsAccountRelationshipId { get; set; }
            public Guid CustomerId { get; set; }
            public Guid ExporterId { get; set; }
            public Guid ImporterId { get; set; }
            public Guid? SellerId { get; set; }
            public Guid? BuyerId { get; set; }
            public string NatureOfTransaction { get; set; }
            public string DeliveryTerms { get; set; }
            public string DeliveryTermsLocode { get; set; }
            public string DeliveryTermsLocation { get; set; }
            public string ValuationMethod { get; set; }
            public string ValuationIndicator { get; set; }
        }
    }
}
