/*
 * Converts movement guarantees between forms. ToData flattens a domain guarantee into the data
 * record and turns its related entities into foreign-key ids. ToDto goes the other way and reloads
 * each referenced entity: the movement and transit guarantee come through the data provider and
 * are mapped to domain and then to DTO, and the status comes from the lookup service.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using Omu.ValueInjecter;
using Dto = CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal static class MovementGuaranteeDataExtensions
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal static IMovementGuaranteeData ToData(this IMovementGuarantee domain)
        {
            IMovementGuaranteeData data = new MovementGuaranteeData();
            // Injection copies only same-named properties, so the key and the three foreign keys
            // are set afterwards from the Id of related objects, which must all be non-null here.
            data.InjectFrom(domain);

            data.MovementGuaranteeId = domain.Id;
            data.NctsMovementId = domain.NctsMovement.Id;
            data.TransitGuaranteeId = domain.TransitGuarantee.Id;
            data.MovementGuaranteeStatusId = domain.MovementGuaranteeStatus.Id;

            return data;
        }

        internal static MovementGuaranteeDto ToDto(
            this IMovementGuaranteeData data, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaEntityLookupService lookupService,
            INctsDataProvider dataProvider)
        {
            var dto = new MovementGuaranteeDto();
            dto.InjectFrom(data);

            dto.Id = data.MovementGuaranteeId;
            var nctsMovementData = dataProvider.GetNctsMovementFromMovementId(data.NctsMovementId);
            dto.NctsMovement = NctsMovementMapper.ToDomain(nctsMovementData, domainEntitiesProvider, lookupService).ToDto();

            dto.TransitGuarantee = TransitGuaranteeDataExtensions.ToDomain(dataProvider.GetNctsTransitGuarantee(data.TransitGuaranteeId), domainEntitiesProvider).ToDto();

            // The status is fetched with a filter string built from the status id, giving the form
            // Id = '<guid>'.
            Dto.MovementGuaranteeStatusLookupDto movementGuaranteeStatus = lookupService.GetSingleLookup<IMovementGuaranteeStatusLookup>(string.Format("Id = '{0}'", data.MovementGuaranteeStatusId)).ToDto();
            dto.MovementGuaranteeStatus = movementGuaranteeStatus;

            return dto;
        }
    }
}
