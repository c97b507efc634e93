/*
 * Builds an NCTS movement domain entity from its data-layer record. Shared properties are copied
 * by injection. Each foreign key that is present is then resolved to a lookup object through the
 * lookup service, using an "Id = '…'" filter. The status is kept only as its description text.
 */
namespace CYRETIX.Sequoia.NctsService.Mappers
{
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using Omu.ValueInjecter;

    public static class NctsMovementMapper
    {
        internal static INctsMovement ToDomain(this INctsMovementData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // The entity is created under the record's id, and the Id is set again after injection
            // so injection cannot replace it.
            INctsMovement domain = domainEntitiesProvider.CreateSequoiaEntity<INctsMovement>(data.NctsMovementId);
            {
                domain.InjectFrom(data);
                domain.Id = data.NctsMovementId;

                // The field names differ, so injection does not copy the local reference.
                domain.LocalReferenceNumber = data.LocalReference;

                if (data.NctsStatusId.HasValue)
                {
                    var nctsStatus = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsStatusLookup>(string.Format("Id = '{0}'", data.NctsStatusId.Value));
                    // A status id with no matching lookup leaves the status null rather than
                    // failing.
                    domain.NctsStatus = nctsStatus == null ? null : nctsStatus.Description;
                }

                if (data.ConsigneeId.HasValue)
                {
                    // HasValue is checked first, so formatting the nullable id yields the Guid
                    // text inside the filter.
                    domain.Consignee = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup>(string.Format("Id = '{0}'", data.ConsigneeId));
                }
                
                if (data.ConsignorId.HasValue)
                {
                    domain.Consignor = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup>(string.Format("Id = '{0}'", data.ConsignorId));
                }

                if (data.DestinationCountryId.HasValue)
                {
                    domain.DestinationCountry = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("Id = '{0}'", data.DestinationCountryId));
                }

                if (data.DispatchCountryId.HasValue)
                {
                    domain.DispatchCountry = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("Id = '{0}'", data.DispatchCountryId));
                }

                if (data.TransportModeId.HasValue)
                {
                    domain.TransportMode = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITransportModeLookup>(string.Format("Id = '{0}'", data.TransportModeId));
                }
                
                if (data.TransportCountryId.HasValue)
                {
                    domain.TransportCountry = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("Id = '{0}'", data.TransportCountryId));
                }
            }

            return domain;
        }
    }
}
