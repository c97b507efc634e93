/*
 * Converts a whole transit declaration between ICtcDeclaration and its gateway DTO. Scalar fields
 * are copied one to one. Each nested collection or sub-object is passed to its own mapper through
 * extension calls, so one call here walks the whole object tree. Null handling differs by level: a
 * null declaration maps to null both ways, but a null child maps outbound to null and inbound
 * mostly to an empty list or a blank entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5DeclarationHeliosDtoMapper
    {
        public static Ncts5DeclarationHeliosDto ToHeliosContract(this ICtcDeclaration domainObject)
        {
            // A null declaration gives null at once, and no child mapper is called.
            if (domainObject == null)
            {
                return null;
            }
            // Extension methods run even when their receiver is null, so null child members reach
            // each mapper's own null check instead of throwing here. For the authorisation and
            // transit office lists, both null and empty become null in the DTO.
            return new Ncts5DeclarationHeliosDto
            {
                DeclarantEori               = domainObject.DeclarantEori,
                LocalReferenceNumber        = domainObject.LocalReferenceNumber,
                DeclarationType             = domainObject.DeclarationType,
                DeclarationTypeAdditional   = domainObject.DeclarationTypeAdditional,
                CarnetNumber                = domainObject.CarnetNumber,
                PresentationOfGoodsUtc      = domainObject.PresentationOfGoodsUtc,
                SecurityIndicator           = domainObject.SecurityIndicator,
                ReducedDatasetIndicator     = domainObject.ReducedDatasetIndicator,
                SpecificCircumstances       = domainObject.SpecificCircumstances,
                DepartureLanguage           = domainObject.DepartureLanguage,
                BindingItinerary            = domainObject.BindingItinerary,
                LimitDateUtc                = domainObject.LimitDateUtc,
                DepartureCustomsOffice      = domainObject.DepartureCustomsOffice,
                DestinationCustomsOffice    = domainObject.DestinationCustomsOffice,
                Authorisations              = domainObject.Authorisations.ToHeliosContract(),
                DeclaredTransitOffices      = domainObject.DeclaredTransitOffices.ToHeliosContract(),
                DeclaredExitTransitOffices  = domainObject.DeclaredExitTransitOffices.ToHeliosContract(),
                TirHolder                   = domainObject.TirHolder.ToHeliosContract(),
                Representative              = domainObject.Representative.ToHeliosContract(),
                Guarantees                  = domainObject.Guarantees.ToHeliosContract(),
                Consignment                 = domainObject.Consignment.ToHeliosContract(),
                HouseConsignments           = domainObject.HouseConsignments.ToHeliosContract(),
                LatestStatus                = domainObject.LatestStatus,
                LatestStatusTimeUtc         = domainObject.LatestStatusTimeUtc,
                CreatedBy                   = domainObject.CreatedBy,
                ModifiedBy                  = domainObject.ModifiedBy,
                CreatedOn                   = domainObject.CreatedOn,
                ModifiedOn                  = domainObject.ModifiedOn
            };
        }

        /// <summary>
        /// Unlike most child mappers, which return a blank entity for a null DTO, a null
        /// declaration comes back as null, so callers must check the result.
        /// </summary>
        public static ICtcDeclaration ToDomain(this Ncts5DeclarationHeliosDto publicDto,
                                               IDomainEntitiesProvider        domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The provider builds the entity only after the null check, so no blank declaration is
            // created for null input.
            var declaration = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
            declaration.DeclarantEori               = publicDto.DeclarantEori;
            declaration.LocalReferenceNumber        = publicDto.LocalReferenceNumber;
            declaration.DeclarationType             = publicDto.DeclarationType;
            declaration.DeclarationTypeAdditional   = publicDto.DeclarationTypeAdditional;
            declaration.CarnetNumber                = publicDto.CarnetNumber;
            // Date and indicator fields are copied as given, with no time zone or format
            // conversion.
            declaration.PresentationOfGoodsUtc      = publicDto.PresentationOfGoodsUtc;
            declaration.SecurityIndicator           = publicDto.SecurityIndicator;
            declaration.ReducedDatasetIndicator     = publicDto.ReducedDatasetIndicator;
            declaration.SpecificCircumstances       = publicDto.SpecificCircumstances;
            declaration.DepartureLanguage           = publicDto.DepartureLanguage;
            declaration.BindingItinerary            = publicDto.BindingItinerary;
            declaration.LimitDateUtc                = publicDto.LimitDateUtc;
            declaration.DepartureCustomsOffice      = publicDto.DepartureCustomsOffice;
            declaration.DestinationCustomsOffice    = publicDto.DestinationCustomsOffice;
            // A null or empty DTO list becomes a new empty list, so a declaration sent with no
            // authorisations comes back with an empty list, not null. The same holds for the two
            // transit office lists below.
            declaration.Authorisations              = publicDto.Authorisations.ToDomain(domainEntitiesProvider);
            declaration.DeclaredTransitOffices      = publicDto.DeclaredTransitOffices.ToDomain(domainEntitiesProvider);
            declaration.DeclaredExitTransitOffices  = publicDto.DeclaredExitTransitOffices.ToDomain(domainEntitiesProvider);
            // A null TIR holder DTO yields a blank holder that already has a blank party and
            // contact, so code reading PartyInformation.ContactDetails does not meet a null.
            declaration.TirHolder                   = publicDto.TirHolder.ToDomain(domainEntitiesProvider);
            // A null representative DTO yields a blank representative with a blank contact
            // attached.
            declaration.Representative              = publicDto.Representative.ToDomain(domainEntitiesProvider);
            declaration.Guarantees                  = publicDto.Guarantees.ToDomain(domainEntitiesProvider);
            declaration.Consignment                 = publicDto.Consignment.ToDomain(domainEntitiesProvider);
            declaration.HouseConsignments           = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
            // The status, its time and the created and modified fields are copied as received, not
            // set or refreshed here.
            declaration.LatestStatus                = publicDto.LatestStatus;
            declaration.LatestStatusTimeUtc         = publicDto.LatestStatusTimeUtc;
            declaration.CreatedBy                   = publicDto.CreatedBy;
            declaration.ModifiedBy                  = publicDto.ModifiedBy;
            declaration.CreatedOn                   = publicDto.CreatedOn;
            declaration.ModifiedOn                  = publicDto.ModifiedOn;
            return declaration;
        }
    }
}
