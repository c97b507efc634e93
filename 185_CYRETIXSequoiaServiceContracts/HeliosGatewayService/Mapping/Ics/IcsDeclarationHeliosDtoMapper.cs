/*
 * Converts a complete ICS declaration between its domain entity and Helios DTO in both directions.
 * Scalar fields such as references, status, indicators and audit data are copied as they are. The
 * representative, active border transport means, consignment and declarant are each passed to
 * their own per-type mapper. Date fields at this level keep their Kind; only the nested active
 * border transport means mapper relabels its timestamps on the way out. Both methods return null
 * for null input.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsDeclarationHeliosDtoMapper
	{
		#region Public Methods

	    public static IcsDeclarationHeliosDto ToHeliosContract(this IIcsDeclaration domainObject)
		{
			// With null input nothing is built, so a null declaration maps to a null DTO rather
			// than an empty one.
			if (domainObject == null)
			{
				return null;
			}
			
			// Each property in the initializer is filled from the entity, and a property added to
			// the DTO is not populated until it is listed here. MessageSummaries is not among
			// them, so this direction leaves it at the DTO's own initial value.
			return new IcsDeclarationHeliosDto
            {
                UniqueConsignmentReference = domainObject.UniqueConsignmentReference,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                AcceptanceDateUtc = domainObject.AcceptanceDateUtc,
                DeclarationStatus = domainObject.DeclarationStatus,
                DeclarationStatusDescription = domainObject.DeclarationStatusDescription,
                StatusDateTimeUtc = domainObject.StatusDateTimeUtc,
                SpecificCircumstanceIndicator = domainObject.SpecificCircumstanceIndicator,
                ReEntryIndicator = domainObject.ReEntryIndicator,
                Representative = domainObject.Representative.ToHeliosContract(),          // Contains mapping
                RepresentationStatus = domainObject.RepresentationStatus,
                ActiveBorderTransportMeans = domainObject.ActiveBorderTransportMeans.ToHeliosContract(),          // Contains mapping
                Consignment = domainObject.Consignment.ToHeliosContract(),          // Contains mapping
                Declarant = domainObject.Declarant.ToHeliosContract(),          // Contains mapping
                CustomsOfficeOfFirstEntryReferenceNumber = domainObject.CustomsOfficeOfFirstEntryReferenceNumber,
                LocalReferenceNumberSuffix = domainObject.LocalReferenceNumberSuffix,
                CreatedBy = domainObject.CreatedBy,
                CreatedOn = domainObject.CreatedOn,
                ModifiedBy = domainObject.ModifiedBy,
                ModifiedOn = domainObject.ModifiedOn
            };
		}

	    public static IIcsDeclaration ToDomain(this IcsDeclarationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    // The provider creates the root entity and is passed on, so nested parts and
		    // collections get their entities from the same source.
		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclaration>();
            r.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;
            r.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            r.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            r.AcceptanceDateUtc = publicDto.AcceptanceDateUtc;
            r.DeclarationStatus = publicDto.DeclarationStatus;
            r.DeclarationStatusDescription = publicDto.DeclarationStatusDescription;
            r.StatusDateTimeUtc = publicDto.StatusDateTimeUtc;
            r.SpecificCircumstanceIndicator = publicDto.SpecificCircumstanceIndicator;
            r.ReEntryIndicator = publicDto.ReEntryIndicator;
            r.Representative = publicDto.Representative.ToDomain(domainEntitiesProvider);          // Contains mapping
            r.RepresentationStatus = publicDto.RepresentationStatus;
            // Inbound, the nested transport means keeps its timestamps exactly as received, with
            // no Kind change.
            r.ActiveBorderTransportMeans = publicDto.ActiveBorderTransportMeans.ToDomain(domainEntitiesProvider);          // Contains mapping
            r.Consignment = publicDto.Consignment.ToDomain(domainEntitiesProvider);          // Contains mapping
            r.Declarant = publicDto.Declarant.ToDomain(domainEntitiesProvider);          // Contains mapping
            r.CustomsOfficeOfFirstEntryReferenceNumber = publicDto.CustomsOfficeOfFirstEntryReferenceNumber;
            r.MessageSummaries = publicDto.MessageSummaries.ToDomain(domainEntitiesProvider);          // Collection mapping
            r.LocalReferenceNumberSuffix = publicDto.LocalReferenceNumberSuffix;
            r.CreatedBy = publicDto.CreatedBy;
            r.CreatedOn = publicDto.CreatedOn;
            r.ModifiedBy = publicDto.ModifiedBy;
            r.ModifiedOn = publicDto.ModifiedOn;			
			return r;
		}
		#endregion Public Methods
	}
}
