using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    /// <summary>
    /// Extension methods for converting warehouse defaults data to/from domain entities
    /// </summary>
    public static class CdsCrmCfspWarehouseDefaultDataExtensions
    {
        public static ICdsCrmCfspWarehouseDefault ToDomain(this ICdsCrmCfspWarehouseDefaultData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            ICdsCrmCfspWarehouseDefault domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsCrmCfspWarehouseDefault>(data.CdsCrmCfspWarehouseDefaultId);
            // The name-based copy runs first, so the explicit assignments that follow take
            // precedence over anything it set.
            domain.InjectFrom(data);
            domain.Account= domainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(data.AccountId);

            // When the id is null the badge is not assigned here and keeps whatever the created
            // entity holds.
            if (data.SupplementaryBadgeId.HasValue)
            {
                domain.SupplementaryBadge = lookupService.GetSingleLookup<IBadgeLookup>($"Id = '{data.SupplementaryBadgeId.Value}'");
            }

            // Premises are matched by code rather than id, and both null and empty identities skip
            // the lookup.
            if (!string.IsNullOrEmpty(data.DefaultWarehouseIdentity))
            {
                domain.WarehousePremises =
                    lookupService.GetSingleLookup<IWarehousePremisesLookup>($"Code = '{data.DefaultWarehouseIdentity}'");
            }

            if (data.RemovalCustomerId.HasValue)
            {
                domain.RemovalCustomer = lookupService.GetSingleLookup<IAccountLookup>($"Id = '{data.RemovalCustomerId.Value}'");
            }

            // Unlike the optional fields above, each branch's customer is looked up without a
            // presence check, and entries are added to the collection the created entity already
            // holds.
            foreach (ICdsCrmCfspWarehouseDefaultBranchReferenceData branchReferenceData in data.BranchReferences)
            {
                ICdsCrmCfspWarehouseDefaultBranchReference branchReference = domainEntitiesProvider.CreateSequoiaEntity<ICdsCrmCfspWarehouseDefaultBranchReference>(branchReferenceData.CdsCrmCfspWarehouseDefaultBranchReferenceId);
                branchReference.Customer = lookupService.GetSingleLookup<IAccountLookup>($"Id = '{branchReferenceData.AccountId}'");
                branchReference.Code = branchReferenceData.Code;
                domain.BranchReferences.Add(branchReference);
            }
            return domain;
        }

        public static ICdsCrmCfspWarehouseDefaultData ToData(this ICdsCrmCfspWarehouseDefault domain)
        {
            ICdsCrmCfspWarehouseDefaultData dataRecord = new CdsCrmCfspWarehouseDefaultData();
            dataRecord.InjectFrom(domain);

            dataRecord.CdsCrmCfspWarehouseDefaultId = domain.Id;
            // Account is read without a null check, so it must be set; the optional references
            // below become null ids when absent.
            dataRecord.AccountId = domain.Account.Id;
            dataRecord.RemovalCustomerId = domain.RemovalCustomer?.Id;
            dataRecord.SupplementaryBadgeId = domain.SupplementaryBadge?.Id;
            dataRecord.DefaultWarehouseIdentity = domain.DefaultWarehouseIdentity;
            dataRecord.DefaultWarehouseSite = domain.DefaultWarehouseSite;
            // A fresh list replaces whatever InjectFrom may have assigned, so it ends up holding
            // only the converted entries.
            dataRecord.BranchReferences = new System.Collections.Generic.List<ICdsCrmCfspWarehouseDefaultBranchReferenceData>();
            foreach (ICdsCrmCfspWarehouseDefaultBranchReference branchReferenceDomain in domain.BranchReferences)
            {
                CdsCrmCfspWarehouseDefaultBranchReferenceData branchReferenceData = new CdsCrmCfspWarehouseDefaultBranchReferenceData();
                branchReferenceData.Code = branchReferenceDomain.Code;
                branchReferenceData.AccountId = branchReferenceDomain.Customer.Id;
                branchReferenceData.CdsCrmCfspWarehouseDefaultBranchReferenceId = branchReferenceDomain.Id;
                // Each child record is linked back to its parent through the parent's id.
                branchReferenceData.CdsCrmCfspWarehouseDefaultId = domain.Id;
                dataRecord.BranchReferences.Add(branchReferenceData);
            }
            return dataRecord;
        }
    }
}
