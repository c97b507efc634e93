/*
 * Maps the CTC data-element-condition lookup between DTO and domain entity. Unlike the code
 * lookups, it carries Condition, Xpath and a ValidFrom/ValidTo pair instead of Code and
 * Description.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class CtcDataElementConditionLookupDtoMapper
    {
        public static ICtcDataElementConditionLookup ToDomain(this CtcDataElementConditionLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id comes from CtcDataElementConditionLookupId and is given to the provider at
            // creation. The other four values are then copied one by one, ValidTo included, and
            // ToDto reads the same five back.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcDataElementConditionLookup>(dto.CtcDataElementConditionLookupId);
            domain.Condition = dto.Condition;
            domain.Xpath = dto.Xpath;
            domain.ValidFrom = dto.ValidFrom;
            domain.ValidTo = dto.ValidTo;
            return domain;
        }

        public static CtcDataElementConditionLookupDto ToDto(this ICtcDataElementConditionLookup domain)
        {
            return new CtcDataElementConditionLookupDto()
                       {
                           Condition = domain.Condition,
                           CtcDataElementConditionLookupId = domain.Id,
                           ValidFrom = domain.ValidFrom,
                           ValidTo = domain.ValidTo,
                           Xpath = domain.Xpath
                       };
        }
    }
}
