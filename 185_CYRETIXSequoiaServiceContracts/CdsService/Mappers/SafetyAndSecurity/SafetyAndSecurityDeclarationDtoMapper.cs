namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using Omu.ValueInjecter;

    /// <summary>
    /// The safety and security declaration dto mapper.
    /// </summary>
    public static class SafetyAndSecurityDeclarationDtoMapper
    {
        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// The <see cref="SafetyAndSecurityDeclarationDto"/>.
        /// </returns>
        public static SafetyAndSecurityDeclarationDto ToDto(this ISafetyAndSecurityDeclaration domainObject)
        {
            // A null declaration maps to a null DTO instead of throwing, so callers can pass
            // optional declarations straight through.
            if (domainObject == null)
            {
                return null;
            }

            // The DTO is filled field by field, so any DTO property not assigned below keeps its
            // default value.
            SafetyAndSecurityDeclarationDto publicDto = new SafetyAndSecurityDeclarationDto();

            publicDto.TraderReference = domainObject.TraderReference;
            publicDto.SafetyAndSecurityDeclarationId = domainObject.Id;
            publicDto.StatusCode = domainObject.StatusCode;
            publicDto.StatusDateTime = domainObject.StatusDateTime;
            publicDto.LocalReferenceNumber = domainObject.LocalReferenceNumber;
            publicDto.MovementReferenceNumber = domainObject.MovementReferenceNumber;
            publicDto.BorderTransportMode = domainObject.BorderTransportMode;
            publicDto.TransportIdentityAtBorder = domainObject.TransportIdentityAtBorder;
            publicDto.TransportCountryAtBorder = domainObject.TransportCountryAtBorder;
            publicDto.TotalPackages = domainObject.TotalPackages;
            publicDto.TotalGrossMass = domainObject.TotalGrossMass;
            publicDto.SpecificCircumstanceIndicator = domainObject.SpecificCircumstanceIndicator;
            publicDto.TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;
            publicDto.CommercialReferenceNumber = domainObject.CommercialReferenceNumber;
            publicDto.ConveyanceReferenceNumber = domainObject.ConveyanceReferenceNumber;
            publicDto.PlaceOfLoading = domainObject.PlaceOfLoading;
            publicDto.PlaceOfUnloading = domainObject.PlaceOfUnloading;
            publicDto.DeclarantEori = domainObject.DeclarantEori;
            // The C# compiler picks each child conversion by the static type of the property.
            // Whether a null party or collection is accepted depends on the overload it calls.
            publicDto.Consignor = domainObject.Consignor.ToDto();
            publicDto.Consignee = domainObject.Consignee.ToDto();
            publicDto.NotifyParty = domainObject.NotifyParty.ToDto();
            publicDto.Items = domainObject.Items.ToDto();
            publicDto.Itineraries = domainObject.Itineraries.ToDto();
            publicDto.LodgingSummaryDeclarationPerson = domainObject.LodgingSummaryDeclarationPerson.ToDto();
            publicDto.Seals = domainObject.Seals.ToDto();
            publicDto.CustomsOfficeFirstEntry = domainObject.CustomsOfficeFirstEntry.ToDto();
            publicDto.EntryCarrierTrader = domainObject.EntryCarrierTrader.ToDto();
            publicDto.MessageSummary = domainObject.MessageSummary.ToDto();
            // Audit fields are copied unchanged, so a round trip through the DTO keeps the
            // original creator and timestamps.
            publicDto.CreatedBy = domainObject.CreatedBy;
            publicDto.CreatedOn = domainObject.CreatedOn;
            publicDto.ModifiedBy = domainObject.ModifiedBy;
            publicDto.ModifiedOn = domainObject.ModifiedOn;
            publicDto.AcceptanceDate = domainObject.AcceptanceDate;
            // A null domain Parent leaves the DTO Parent at its default.
            if (domainObject.Parent != null)
            {
                // The same as cast runs twice, once to test and once to map. A Parent that is not
                // an IEntityIdentifier becomes null here, so that parent is dropped from the DTO.
                publicDto.Parent = domainObject.Parent as CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier == null ? null : (domainObject.Parent as CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier).ToDto();
            }

            return publicDto;
        }

        /// <summary>
        /// The to domain.
        /// </summary>
        /// <param name="publicDto">
        /// The public dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The <see cref="ISafetyAndSecurityDeclaration"/>.
        /// </returns>
        public static ISafetyAndSecurityDeclaration ToDomain(this SafetyAndSecurityDeclarationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Mirrors the null handling of ToDto, so a null DTO becomes a null domain object.
            if (publicDto == null)
            {
                return null;
            }

            // The entity is requested from the provider because only its interface is known here.
            // A null provider makes this call throw NullReferenceException, but only after the
            // null DTO check above.
            ISafetyAndSecurityDeclaration domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclaration>();
            // The identity is restored first from SafetyAndSecurityDeclarationId, the reverse of
            // the assignment in ToDto.
            domainObject.Id = publicDto.SafetyAndSecurityDeclarationId;
            domainObject.StatusCode = publicDto.StatusCode;
            domainObject.TraderReference = publicDto.TraderReference;
            domainObject.StatusDateTime = publicDto.StatusDateTime;
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.BorderTransportMode = publicDto.BorderTransportMode;
            domainObject.TransportIdentityAtBorder = publicDto.TransportIdentityAtBorder;
            domainObject.TransportCountryAtBorder = publicDto.TransportCountryAtBorder;
            domainObject.TotalPackages = publicDto.TotalPackages;
            domainObject.TotalGrossMass = publicDto.TotalGrossMass;
            domainObject.SpecificCircumstanceIndicator = publicDto.SpecificCircumstanceIndicator;
            domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            domainObject.CommercialReferenceNumber = publicDto.CommercialReferenceNumber;
            domainObject.ConveyanceReferenceNumber = publicDto.ConveyanceReferenceNumber;
            domainObject.PlaceOfLoading = publicDto.PlaceOfLoading;
            domainObject.PlaceOfUnloading = publicDto.PlaceOfUnloading;
            domainObject.DeclarantEori = publicDto.DeclarantEori;
            // The same provider instance is passed to every child mapper, so nested entities come
            // from the same source as the root.
            domainObject.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            domainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainObject.NotifyParty = publicDto.NotifyParty.ToDomain(domainEntitiesProvider);
            domainObject.Items = publicDto.Items.ToDomain(domainEntitiesProvider);
            domainObject.Itineraries = publicDto.Itineraries.ToDomain(domainEntitiesProvider);
            domainObject.LodgingSummaryDeclarationPerson = publicDto.LodgingSummaryDeclarationPerson.ToDomain(domainEntitiesProvider);
            domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
            domainObject.CustomsOfficeFirstEntry = publicDto.CustomsOfficeFirstEntry.ToDomain(domainEntitiesProvider);
            domainObject.EntryCarrierTrader = publicDto.EntryCarrierTrader.ToDomain(domainEntitiesProvider);
            domainObject.MessageSummary = publicDto.MessageSummary.ToDomain(domainEntitiesProvider);
            domainObject.CreatedBy = publicDto.CreatedBy;
            domainObject.CreatedOn = publicDto.CreatedOn;
            domainObject.ModifiedBy = publicDto.ModifiedBy;
            domainObject.ModifiedOn = publicDto.ModifiedOn;
            domainObject.AcceptanceDate = publicDto.AcceptanceDate;
            // Parent is assigned only when the DTO carries one. Otherwise it keeps whatever value
            // the new entity had when the provider created it.
            if (publicDto.Parent != null)
            {
                // The explicit cast throws InvalidCastException if the mapped parent does not
                // implement ISequoiaEntity, unlike the as cast used in ToDto.
                domainObject.Parent = (ISequoiaEntity)publicDto.Parent.ToDomain(domainEntitiesProvider);
            }

            // The caller receives the fully populated entity, including all nested children
            // converted above.
            return domainObject;
        }
    }
}
