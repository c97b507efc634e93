/*
 * Converts a whole export response message between the DTO and the domain entity. The identifier,
 * UCR, UCR part, MUCR, response type and receipt time are copied, and the query response, Ack and
 * Nack are each handed to their own mapper. Null input gives null in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class ExportResponseMessageDtoMapper
    {
        public static ExportResponseMessageDto ToDto(this IExportResponseMessage domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The three nested calls run even when the value is null, so their mappers must treat
            // a null receiver as absent. The query response mapper returns null in that case.
            return new ExportResponseMessageDto()
            {
                MessageIdentifier = domainObject.MessageIdentifier,
                Ucr = domainObject.Ucr,
                UcrPart = domainObject.UcrPart,
                Mucr = domainObject.Mucr,
                ResponseType = domainObject.ResponseType,
                ReceivedUtc = domainObject.ReceivedUtc,

                QueryResponse = domainObject.QueryResponse.ToDto(),
                Ack = domainObject.Ack.ToDto(),
                Nack = domainObject.Nack.ToDto()
            };
        }

        public static IExportResponseMessage ToDomain(this ExportResponseMessageDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var result = domainEntitiesProvider.CreateSequoiaEntity<IExportResponseMessage>();

            result.MessageIdentifier = publicDto.MessageIdentifier;
            result.Ucr = publicDto.Ucr;
            result.UcrPart = publicDto.UcrPart;
            result.Mucr = publicDto.Mucr;
            result.ResponseType = publicDto.ResponseType;
            result.ReceivedUtc = publicDto.ReceivedUtc;
            result.QueryResponse = publicDto.QueryResponse.ToDomain(domainEntitiesProvider);
            result.Ack = publicDto.Ack.ToDomain(domainEntitiesProvider);
            result.Nack = publicDto.Nack.ToDomain(domainEntitiesProvider);

            return result;
        }
    }
}
