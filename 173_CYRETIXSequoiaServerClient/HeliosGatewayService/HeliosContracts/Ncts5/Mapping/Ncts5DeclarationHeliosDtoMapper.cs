namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5DeclarationHeliosDtoMapper
    {
        /// <summary>
        /// A null declaration gives null, and each nested property follows its own mapper's null
        /// rule.
        /// </summary>
        public static Ncts5DeclarationHeliosDto ToHeliosContract(this ICtcDeclaration domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Collections coming from the authorisation and transit-office list mappers are null
            // when the domain list is null or empty. For example, a declaration with zero
            // authorisations yields Authorisations == null, not an empty list, so readers of the
            // DTO see null.
            return new Ncts5DeclarationHeliosDto
            {

                DeclarantEori = domainObject.DeclarantEori,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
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
            };
        }

        /// <summary>
        /// Rebuilds the domain declaration from the DTO, creating the root entity through the
        /// provider and giving each child mapper the same provider instance.
        /// </summary>
        public static ICtcDeclaration ToDomain(this Ncts5DeclarationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The root entity exists before any child is mapped. The assignments that follow are
            // independent of one another, so their order does not affect the result.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
            destination.DeclarantEori = publicDto.DeclarantEori;
            destination.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            destination.DeclarationType = publicDto.DeclarationType;
            destination.DeclarationTypeAdditional = publicDto.DeclarationTypeAdditional;
            destination.CarnetNumber = publicDto.CarnetNumber;
            destination.PresentationOfGoodsUtc = publicDto.PresentationOfGoodsUtc;
            destination.SecurityIndicator = publicDto.SecurityIndicator;
            destination.ReducedDatasetIndicator = publicDto.ReducedDatasetIndicator;
            destination.SpecificCircumstances = publicDto.SpecificCircumstances;
            destination.DepartureLanguage = publicDto.DepartureLanguage;
            destination.BindingItinerary = publicDto.BindingItinerary;
            destination.LimitDateUtc = publicDto.LimitDateUtc;
            destination.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            destination.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            // An empty Authorisations, DeclaredTransitOffices or DeclaredExitTransitOffices list
            // in the DTO reaches the domain as null, the same as a missing one.
            destination.Authorisations = Ncts5AuthorisationHeliosDtoListMapper.ToDomain(publicDto.Authorisations, domainEntitiesProvider);
            destination.DeclaredTransitOffices = Ncts5DeclaredTransitOfficeHeliosDtoListMapper.ToDomain(publicDto.DeclaredTransitOffices, domainEntitiesProvider);
            destination.DeclaredExitTransitOffices = Ncts5DeclaredExitTransitOfficeHeliosDtoListMapper.ToDomain(publicDto.DeclaredExitTransitOffices, domainEntitiesProvider);
            destination.TirHolder = Ncts5TirHolderHeliosDtoMapper.ToDomain(publicDto.TirHolder, domainEntitiesProvider);
            destination.Representative = Ncts5RepresentativeHeliosDtoMapper.ToDomain(publicDto.Representative, domainEntitiesProvider);
            destination.Guarantees = Ncts5GuaranteesHeliosDtoListMapper.ToDomain(publicDto.Guarantees, domainEntitiesProvider);
            destination.Consignment = Ncts5ConsignmentHeliosDtoMapper.ToDomain(publicDto.Consignment, domainEntitiesProvider);
            destination.HouseConsignments = Ncts5HouseConsignmentHeliosDtoListMapper.ToDomain(publicDto.HouseConsignments, domainEntitiesProvider);

            return destination;
        }
    }
}
