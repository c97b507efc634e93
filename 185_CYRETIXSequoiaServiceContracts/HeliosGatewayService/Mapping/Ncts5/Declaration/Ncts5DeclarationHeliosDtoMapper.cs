using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5DeclarationHeliosDtoMapper
    {
        public static Ncts5DeclarationHeliosDto ToHeliosContract(this ICtcDeclaration domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            // PresentationOfGoodsUtc and LimitDateUtc are left out of the initializer and handled
            // below. Authorisations pass through the list mapper, so an empty authorisation list
            // is sent as null. A null consignment also goes out as null.
            var dto = new Ncts5DeclarationHeliosDto
            {
                DeclarantEori = domainObject.DeclarantEori,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                DeclarationType = domainObject.DeclarationType,
                DeclarationTypeAdditional = domainObject.DeclarationTypeAdditional,
                CarnetNumber = domainObject.CarnetNumber,
                SecurityIndicator = domainObject.SecurityIndicator,
                ReducedDatasetIndicator = domainObject.ReducedDatasetIndicator,
                SpecificCircumstances = domainObject.SpecificCircumstances,
                DepartureLanguage = domainObject.DepartureLanguage,
                BindingItinerary = domainObject.BindingItinerary,
                LimitDays = domainObject.LimitDays,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
                Authorisations = Ncts5AuthorisationHeliosDtoListMapper.ToHeliosContract(domainObject.Authorisations),
                DeclaredTransitOffices = Ncts5DeclaredTransitOfficeHeliosDtoListMapper.ToHeliosContract(domainObject.DeclaredTransitOffices),
                DeclaredExitTransitOffices = Ncts5DeclaredExitTransitOfficeHeliosDtoListMapper.ToHeliosContract(domainObject.DeclaredExitTransitOffices),
                TirHolder = Ncts5TirHolderHeliosDtoMapper.ToHeliosContract(domainObject.TirHolder),
                Representative = Ncts5RepresentativeHeliosDtoMapper.ToHeliosContract(domainObject.Representative),
                Guarantees = Ncts5GuaranteesHeliosDtoListMapper.ToHeliosContract(domainObject.Guarantees),
                Consignment = Ncts5ConsignmentHeliosDtoMapper.ToHeliosContract(domainObject.Consignment),
                HouseConsignments = Ncts5HouseConsignmentHeliosDtoListMapper.ToHeliosContract(domainObject.HouseConsignments),
                CreatedBy = domainObject.CreatedBy,
                ModifiedBy = domainObject.ModifiedBy,
                LatestStatus = domainObject.LatestStatus,
                LatestStatusDescription = domainObject.LatestStatusDescription,
                LatestStatusTimeUtc = domainObject.LatestStatusTimeUtc,
                CreatedOn = domainObject.CreatedOn,
                ModifiedOn = domainObject.ModifiedOn
            };

            // DateTime.SpecifyKind changes only the Kind flag and keeps the ticks: a domain value
            // of 10:00 marked Utc goes out as 10:00 marked Local, with no time-zone conversion.
            if (domainObject.PresentationOfGoodsUtc.HasValue)
            {
                dto.PresentationOfGoodsUtc = DateTime.SpecifyKind(domainObject.PresentationOfGoodsUtc.Value, DateTimeKind.Local);
            }

            // Same relabelling as above; when LimitDateUtc is null the DTO member is not assigned
            // at all and keeps its default.
            if (domainObject.LimitDateUtc.HasValue)
            {
                dto.LimitDateUtc = DateTime.SpecifyKind(domainObject.LimitDateUtc.Value, DateTimeKind.Local);
            }

            return dto;
        }

        /// <summary>
        /// Unlike the element mappers for authorisations or consignments, a null DTO returns null
        /// here, and the provider is never asked for an entity.
        /// </summary>
        public static ICtcDeclaration ToDomain(this Ncts5DeclarationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
            domainEntity.DeclarantEori = publicDto.DeclarantEori;
            domainEntity.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainEntity.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainEntity.DeclarationType = publicDto.DeclarationType;
            domainEntity.DeclarationTypeAdditional = publicDto.DeclarationTypeAdditional;
            domainEntity.CarnetNumber = publicDto.CarnetNumber;
            // Dates are copied unchanged on the way in, without the kind relabelling done
            // outbound, so the Kind set outbound is carried into the domain entity as it is.
            domainEntity.PresentationOfGoodsUtc = publicDto.PresentationOfGoodsUtc;
            domainEntity.SecurityIndicator = publicDto.SecurityIndicator;
            domainEntity.ReducedDatasetIndicator = publicDto.ReducedDatasetIndicator;
            domainEntity.SpecificCircumstances = publicDto.SpecificCircumstances;
            domainEntity.DepartureLanguage = publicDto.DepartureLanguage;
            domainEntity.BindingItinerary = publicDto.BindingItinerary;
            domainEntity.LimitDateUtc = publicDto.LimitDateUtc;
            domainEntity.LimitDays = publicDto.LimitDays;
            domainEntity.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainEntity.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            domainEntity.Authorisations = publicDto.Authorisations.ToDomain(domainEntitiesProvider);
            domainEntity.DeclaredTransitOffices = publicDto.DeclaredTransitOffices.ToDomain(domainEntitiesProvider);
            domainEntity.DeclaredExitTransitOffices = publicDto.DeclaredExitTransitOffices.ToDomain(domainEntitiesProvider);
            domainEntity.TirHolder = publicDto.TirHolder.ToDomain(domainEntitiesProvider);
            domainEntity.Representative = publicDto.Representative.ToDomain(domainEntitiesProvider);
            domainEntity.Guarantees = publicDto.Guarantees.ToDomain(domainEntitiesProvider);
            domainEntity.Consignment = publicDto.Consignment.ToDomain(domainEntitiesProvider);
            domainEntity.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
            // MessagesSummary is mapped only inbound; ToHeliosContract does not write a value set
            // on the domain entity back out.
            domainEntity.MessagesSummary = publicDto.MessagesSummary.ToDomain(domainEntitiesProvider);
            domainEntity.LatestStatusDescription = publicDto.LatestStatusDescription;
            domainEntity.LatestStatus = publicDto.LatestStatus;
            domainEntity.LatestStatusTimeUtc = publicDto.LatestStatusTimeUtc;
            domainEntity.CreatedBy = publicDto.CreatedBy;
            domainEntity.ModifiedBy = publicDto.ModifiedBy;

            // CreatedOn and ModifiedOn are nullable on the DTO but assigned through Value here.
            // When the DTO has none, the entity keeps the value the provider gave it; for example,
            // a DTO without ModifiedOn leaves the new entity's ModifiedOn untouched.
            if (publicDto.CreatedOn.HasValue)
            {
                domainEntity.CreatedOn = publicDto.CreatedOn.Value;
            }

            if (publicDto.ModifiedOn.HasValue)
            {
                domainEntity.ModifiedOn = publicDto.ModifiedOn.Value;
            }

            return domainEntity;
        }
    }
}
