using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response051HeliosDtoMapper
	{
		public static Ncts5Response051HeliosDto ToHeliosContract( this ICtcResponse051 domainObject )
		{
			// Null in gives null out, so an absent response stays absent.
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5Response051HeliosDto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationSubmissionUtc = domainObject.DeclarationSubmissionUtc,
				Code = domainObject.Code,
				Text = domainObject.Text,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
				Representative = domainObject.Representative.ToHeliosContract(),
				CodeDescription = domainObject.CodeDescription,
			};
		}

		public static ICtcResponse051 ToDomain( this Ncts5Response051HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// This guard runs before the provider is used, so a null DTO never calls the factory.
			if ( publicDto == null )
			{
				return null;
			}

			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse051>();
			seqEntity.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			seqEntity.DeclarationSubmissionUtc = publicDto.DeclarationSubmissionUtc;
			seqEntity.Code = publicDto.Code;
			seqEntity.Text = publicDto.Text;
			seqEntity.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			seqEntity.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			// The nested address and representative entities come from the same provider as the
			// parent entity.
			seqEntity.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain( domainEntitiesProvider );
			seqEntity.Representative = publicDto.Representative.ToDomain( domainEntitiesProvider );
			// CodeDescription is copied as given and is not derived from Code.
			seqEntity.CodeDescription = publicDto.CodeDescription;
			return seqEntity;
		}
	}
}
