using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    public static class CtcMessageSummaryDtoMapper
    {
        public static CtcMessageSummaryDto ToDto(this ICtcMessageSummary domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Values are copied as they are. MessageTimeUtc is not converted, so the time reaches
            // the DTO exactly as the domain object holds it.
            CtcMessageSummaryDto dto = new CtcMessageSummaryDto
                {
                    MessageLogId = domainObject.MessageLogId,
                    MessageStatus = domainObject.MessageStatus,
                    MessageType = domainObject.MessageType,
                    MessageStatusCode = domainObject.MessageStatusCode,
                    MessageTimeUtc = domainObject.MessageTimeUtc,
                    SubmittedBy = domainObject.SubmittedBy                    
                };

            return dto;
        }


        public static ICtcMessageSummary ToDomain(this CtcMessageSummaryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            ICtcMessageSummary domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcMessageSummary>();
            // The assignment order here differs from ToDto, but the set of six fields is the same,
            // so a round trip keeps every field.
            domainObject.MessageLogId = publicDto.MessageLogId;
            domainObject.MessageStatus = publicDto.MessageStatus;
            domainObject.MessageType = publicDto.MessageType;
            domainObject.MessageTimeUtc = publicDto.MessageTimeUtc;
            domainObject.SubmittedBy = publicDto.SubmittedBy;
            domainObject.MessageStatusCode = publicDto.MessageStatusCode;
            return domainObject;
        }



    }
}
