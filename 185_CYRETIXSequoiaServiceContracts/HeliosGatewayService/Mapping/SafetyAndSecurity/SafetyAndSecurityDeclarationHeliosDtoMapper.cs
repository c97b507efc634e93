using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class  SafetyAndSecurityDeclarationHeliosDtoMapper
    {
        public static SafetyAndSecurityDeclarationHeliosDto ToHeliosContract(this ISafetyAndSecurityDeclaration domainObject)
        {
            //Guard
            if (domainObject == null)
            {
                // A null declaration returns null before any member is read, since every nested
                // call below dereferences domainObject.
                return null;
            }

            // Nested members go through extension methods, which can be invoked on a null
            // reference without throwing at the call site; whether a missing child becomes null
            // depends on each mapper's own guard.
            return new SafetyAndSecurityDeclarationHeliosDto
            {
                StatusCode = domainObject.StatusCode,
                StatusDateTimeUtc = domainObject.StatusDateTime,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                BorderTransportMode = domainObject.BorderTransportMode,
                TransportIdentityAtBorder = domainObject.TransportIdentityAtBorder,
                TransportCountryAtBorder = domainObject.TransportCountryAtBorder,
                TotalPackages = domainObject.TotalPackages,
                TotalGrossMass = domainObject.TotalGrossMass,
                SpecificCircumstanceIndicator = domainObject.SpecificCircumstanceIndicator,
                TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                CommercialReferenceNumber = domainObject.CommercialReferenceNumber,
                ConveyanceReferenceNumber = domainObject.ConveyanceReferenceNumber,
                PlaceOfLoading = domainObject.PlaceOfLoading,
                PlaceOfUnloading = domainObject.PlaceOfUnloading,
                DeclarantEori = domainObject.DeclarantEori,
                Consignor            =   domainObject.Consignor.ToHeliosContract(),
                Consignee            =   domainObject.Consignee.ToHeliosContract(),
                NotifyParty          =   domainObject.NotifyParty.ToHeliosContract(),
                Items                =   domainObject.Items.ToHeliosContract(),
                Itineraries          =   domainObject.Itineraries.ToHeliosContract(),
                LodgingSummaryDeclarationPerson = domainObject.LodgingSummaryDeclarationPerson.ToHeliosContract(),
                Seals = domainObject.Seals.ToHeliosContract(),
                CustomsOfficeFirstEntry = domainObject.CustomsOfficeFirstEntry.ToHeliosContract(),                
                EntryCarrierTrader = domainObject.EntryCarrierTrader.ToHeliosContract(),
                CreatedBy = domainObject.CreatedBy,
                CreatedOn = domainObject.CreatedOn,
                ModifiedBy = domainObject.ModifiedBy,
                ModifiedOn = domainObject.ModifiedOn,
                AcceptanceDateUtc = domainObject.AcceptanceDate, 
                TraderReference = domainObject.TraderReference
            };
        }
        /// <summary>
        /// Rebuilds a domain declaration from the DTO; a null DTO returns null without creating an
        /// entity.
        /// </summary>
        public static ISafetyAndSecurityDeclaration ToDomain(this SafetyAndSecurityDeclarationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            //Guard
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclaration>();

            domainObject.StatusCode = publicDto.StatusCode;
            domainObject.StatusDateTime = publicDto.StatusDateTimeUtc;
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            // AcceptanceDateUtc goes into the domain AcceptanceDate, and StatusDateTimeUtc into
            // StatusDateTime above; both are assigned as they are, with no time zone conversion.
            domainObject.AcceptanceDate = publicDto.AcceptanceDateUtc;
            domainObject.BorderTransportMode = publicDto.BorderTransportMode;
            domainObject.TransportIdentityAtBorder = publicDto.TransportIdentityAtBorder;
            domainObject.TransportCountryAtBorder= publicDto.TransportCountryAtBorder;            
            domainObject.TotalPackages= publicDto.TotalPackages;
            domainObject.TotalGrossMass= publicDto.TotalGrossMass;
            domainObject.SpecificCircumstanceIndicator= publicDto.SpecificCircumstanceIndicator;
            domainObject.TransportChargesMethodOfPayment= publicDto.TransportChargesMethodOfPayment;
            domainObject.CommercialReferenceNumber= publicDto.CommercialReferenceNumber;
            domainObject.ConveyanceReferenceNumber= publicDto.ConveyanceReferenceNumber;
            domainObject.PlaceOfLoading= publicDto.PlaceOfLoading;
            domainObject.PlaceOfUnloading= publicDto.PlaceOfUnloading;
            domainObject.DeclarantEori= publicDto.DeclarantEori;
            domainObject.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            domainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainObject.NotifyParty = publicDto.NotifyParty.ToDomain(domainEntitiesProvider);
            // Items is mapped by a list extension; with the item list mapper, a null or empty DTO
            // list leaves the entity's Items null rather than empty.
            domainObject.Items = publicDto.Items.ToDomain(domainEntitiesProvider);
            domainObject.Itineraries = publicDto.Itineraries.ToDomain(domainEntitiesProvider);
            domainObject.LodgingSummaryDeclarationPerson = publicDto.LodgingSummaryDeclarationPerson.ToDomain(domainEntitiesProvider);
            domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
            domainObject.CustomsOfficeFirstEntry = publicDto.CustomsOfficeFirstEntry.ToDomain(domainEntitiesProvider);
            domainObject.EntryCarrierTrader = publicDto.EntryCarrierTrader.ToDomain(domainEntitiesProvider);
            // MessageSummary is only read in this direction; ToHeliosContract above leaves the
            // DTO's MessageSummary at its default.
            domainObject.MessageSummary = publicDto.MessageSummary.ToDomain(domainEntitiesProvider);
            domainObject.CreatedBy = publicDto.CreatedBy;
            domainObject.CreatedOn = publicDto.CreatedOn;
            domainObject.ModifiedBy = publicDto.ModifiedBy;
            domainObject.ModifiedOn = publicDto.ModifiedOn;
            domainObject.TraderReference = publicDto.TraderReference;
            return domainObject;
        }
    }
}
