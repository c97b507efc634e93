using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcMovementExternalReferenceDtoMapper
    {
        public static IList<ICtcMovementExternalReference> ToDomain(this IList<CtcMovementExternalReferenceDto> from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var to = from?.Select(x =>
            {
                // The provider is only used when the list has items, so a null
                // domainEntitiesProvider fails only on a non-empty list.
                var @ref = domainEntitiesProvider.CreateSequoiaEntity<ICtcMovementExternalReference>();
                @ref.Code = x.Code;
                @ref.Reference = x.Reference;
                return @ref;
            }).ToList();

            if (to == null)
                to = new List<ICtcMovementExternalReference>();

            return to;
        }

        public static IList<CtcMovementExternalReferenceDto> ToDto(this IList<ICtcMovementExternalReference> from)
        {
            return from?.Select(x => new CtcMovementExternalReferenceDto() { Code = x.Code, Reference = x.Reference }).ToList();
        }
    }
}
