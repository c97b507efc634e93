/*
 * Maps external job reference types between data rows, domain entities and DTOs by copying
 * same-named properties. It then fixes up the id, which is JobReferenceTypeId on the data side and
 * Id on the domain side.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobService.Model
{
    /// <summary>
    /// Extension methods to map external job reference type data to domain entities and DTO objects
    /// </summary>
    public static class ExternalJobReferenceTypeExtensions
    {
        public static IExternalJobReferenceType ToDomain(this IExternalJobReferenceTypeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the entities provider, seeded with the row's id. Id is still
            // set explicitly after injection.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IExternalJobReferenceType>(data.JobReferenceTypeId);
            result.InjectFrom(data);
            result.Id = data.JobReferenceTypeId;
            return result;
        }

        public static IExternalJobReferenceTypeData ToData(this IExternalJobReferenceType domain)
        {
            var result = new ExternalJobReferenceTypeData();
            result.InjectFrom(domain);
            result.JobReferenceTypeId = domain.Id;
            return result;
        }

        /// <summary>
        /// To the dto.
        /// </summary>
        public static ExternalJobReferenceTypeDto ToDto(this IExternalJobReferenceTypeData data)
        {
            // No id is mapped here, so the DTO gets only what InjectFrom matches by name.
            var result = new ExternalJobReferenceTypeDto();
            result.InjectFrom(data);
            return result;
        }
    }
}
