using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

	/// <summary>
	/// Provides mapping functionality for Ctc Declarations
	/// </summary>
	public static class CtcDeclarationDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcDeclarationDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcDeclaration"/> domain object.</param>
        /// <returns>The CtcDeclarationDto dto object equivalent of this instance.</returns>
        public static CtcDeclarationDto ToDto(this ICtcDeclaration domainObject)
        {
            // A null domain object maps to a null DTO, so an absent declaration passes through
            // without an exception.
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcDeclarationDto
			{
				CtcDeclarationId = domainObject.Id,
				TraderReference = domainObject.TraderReference,
				DeclarantEori = domainObject.DeclarantEori,
				LocalReferenceNumber = domainObject.LocalReferenceNumber,
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationType = domainObject.DeclarationType,
				DeclarationTypeAdditional = domainObject.DeclarationTypeAdditional,
				CarnetNumber = domainObject.CarnetNumber,
				PresentationOfGoodsUtc = domainObject.PresentationOfGoodsUtc,
				SecurityIndicator = domainObject.SecurityIndicator,
				ReducedDatasetIndicator = domainObject.ReducedDatasetIndicator,
				SpecificCircumstances = domainObject.SpecificCircumstances,
				DepartureLanguage = domainObject.DepartureLanguage,
				BindingItinerary = domainObject.BindingItinerary,
				LimitDateUtc = domainObject.LimitDateUtc,
				LimitDays = domainObject.LimitDays,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
				Authorisations = domainObject.Authorisations.ToDto(),
				DeclaredTransitOffices = domainObject.DeclaredTransitOffices.ToDto(),
				DeclaredExitTransitOffices = domainObject.DeclaredExitTransitOffices.ToDto(),
                TirHolder = domainObject.TirHolder.ToDto(),
                Representative = domainObject.Representative.ToDto(),
				Guarantees = domainObject.Guarantees.ToDto(),
				Consignment = domainObject.Consignment.ToDto(),
				HouseConsignments = domainObject.HouseConsignments.ToDto(),
				MessagesSummary = domainObject.MessagesSummary.ToDto(),
				LatestStatus = domainObject.LatestStatus,
				LatestStatusDescription = domainObject.LatestStatusDescription,
				LatestStatusTimeUtc = domainObject.LatestStatusTimeUtc,
				CreatedBy = domainObject.CreatedBy,
				ModifiedBy = domainObject.ModifiedBy,
				CreatedOn = domainObject.CreatedOn,
				ModifiedOn = domainObject.ModifiedOn,
			};
        }
        
        /// <summary>
        /// Maps a CtcDeclarationDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcDeclarationDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcDeclaration ToDomain(this CtcDeclarationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Returning here before the provider is used means a null DTO gives null even if no
            // provider was supplied.
            if (publicDto == null)
            {
                return null;
            }

            // The entity is obtained from the provider because the mapper works only against the
            // ICtcDeclaration interface; the same provider is reused for every nested member
            // below.
            var ctcDeclaration = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
			// CtcDeclarationId is written back into Id, the reverse of the renaming in ToDto.
			ctcDeclaration.Id = publicDto.CtcDeclarationId;
			ctcDeclaration.TraderReference = publicDto.TraderReference;
			ctcDeclaration.DeclarantEori = publicDto.DeclarantEori;
			ctcDeclaration.LocalReferenceNumber = publicDto.LocalReferenceNumber;
			ctcDeclaration.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			ctcDeclaration.DeclarationType = publicDto.DeclarationType;
			ctcDeclaration.DeclarationTypeAdditional = publicDto.DeclarationTypeAdditional;
			ctcDeclaration.CarnetNumber = publicDto.CarnetNumber;
			ctcDeclaration.PresentationOfGoodsUtc = publicDto.PresentationOfGoodsUtc;
			ctcDeclaration.SecurityIndicator = publicDto.SecurityIndicator;
			ctcDeclaration.ReducedDatasetIndicator = publicDto.ReducedDatasetIndicator;
			ctcDeclaration.SpecificCircumstances = publicDto.SpecificCircumstances;
			ctcDeclaration.DepartureLanguage = publicDto.DepartureLanguage;
			ctcDeclaration.BindingItinerary = publicDto.BindingItinerary;
			ctcDeclaration.LimitDateUtc = publicDto.LimitDateUtc;
			ctcDeclaration.LimitDays = publicDto.LimitDays;
			ctcDeclaration.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			ctcDeclaration.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
			// From here the collections and sub-objects are rebuilt by their own mappers with the
			// shared provider; their handling of null or empty input belongs to those mappers.
			ctcDeclaration.Authorisations = publicDto.Authorisations.ToDomain(domainEntitiesProvider);
			ctcDeclaration.DeclaredTransitOffices = publicDto.DeclaredTransitOffices.ToDomain(domainEntitiesProvider);
			ctcDeclaration.DeclaredExitTransitOffices = publicDto.DeclaredExitTransitOffices.ToDomain(domainEntitiesProvider);
            ctcDeclaration.TirHolder = publicDto.TirHolder.ToDomain(domainEntitiesProvider);
            ctcDeclaration.Representative = publicDto.Representative.ToDomain(domainEntitiesProvider);
			ctcDeclaration.Guarantees = publicDto.Guarantees.ToDomain(domainEntitiesProvider);
			ctcDeclaration.Consignment = publicDto.Consignment.ToDomain(domainEntitiesProvider);
			ctcDeclaration.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
			ctcDeclaration.MessagesSummary = publicDto.MessagesSummary.ToDomain(domainEntitiesProvider);
			// LatestStatus, its description and its time are copied as three independent values;
			// this mapper does not check that they agree with one another.
			ctcDeclaration.LatestStatus = publicDto.LatestStatus;
			ctcDeclaration.LatestStatusDescription = publicDto.LatestStatusDescription;
			ctcDeclaration.LatestStatusTimeUtc = publicDto.LatestStatusTimeUtc;
			// Audit values come straight from the DTO and are not regenerated by this mapper.
			ctcDeclaration.CreatedBy = publicDto.CreatedBy;
			ctcDeclaration.ModifiedBy = publicDto.ModifiedBy;
			ctcDeclaration.CreatedOn = publicDto.CreatedOn;
			ctcDeclaration.ModifiedOn = publicDto.ModifiedOn;
            
            // The entity is returned only after every member has been assigned, so a caller never
            // receives a partly filled declaration from this method.
            return ctcDeclaration;
        }
    }
}
