using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse051DtoMapper
	{
		public static CtcResponse051Dto ToDto(this ICtcResponse051 domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			return new CtcResponse051Dto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationSubmissionUtc = domainObject.DeclarationSubmissionUtc,
				Code = domainObject.Code,
				Text = domainObject.Text,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
				Representative = domainObject.Representative.ToDto(),
				CodeDescription = domainObject.CodeDescription
			};
		}

		/// <summary>
		/// A null publicDto returns null without using domainEntitiesProvider.
		/// </summary>
		public static ICtcResponse051 ToDomain(this CtcResponse051Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse051>();

			domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			domainObject.DeclarationSubmissionUtc = publicDto.DeclarationSubmissionUtc;
			// Code, Text and CodeDescription are copied independently of each other. Nothing here
			// derives one from another or checks that they agree, so the three values pass through
			// exactly as given.
			domainObject.Code = publicDto.Code;
			domainObject.Text = publicDto.Text;
			domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
			domainObject.Representative = publicDto.Representative.ToDomain(domainEntitiesProvider);
			domainObject.CodeDescription = publicDto.CodeDescription;

			return domainObject;
		}
	}
}
