using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsActiveBorderTransportMeansHeliosDtoMapper
	{
		#region Public Methods

	    public static IcsActiveBorderTransportMeansHeliosDto ToHeliosContract(this IIcsActiveBorderTransportMeans domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}
			
			var r = new IcsActiveBorderTransportMeansHeliosDto   ();
            r.IdentificationNumber = domainObject.IdentificationNumber;
            r.TypeOfIdentification = domainObject.TypeOfIdentification;
            r.TypeOfMeansOfTransport = domainObject.TypeOfMeansOfTransport;
            r.Nationality = domainObject.Nationality;
            r.ModeOfTransport = domainObject.ModeOfTransport;
            // The null check guards the .Value read below, which would throw on an empty nullable;
            // when the value is empty, the DTO property keeps whatever it was initialised with.
            if (domainObject.ActualDateAndTimeOfDepartureUtc != null)
            {
                // SpecifyKind changes only the Kind flag and keeps the ticks, so a departure at
                // 10:00 reaches the DTO as 10:00 with Kind Local and is not shifted by any offset.
                r.ActualDateAndTimeOfDepartureUtc = DateTime.SpecifyKind(domainObject.ActualDateAndTimeOfDepartureUtc.Value, DateTimeKind.Local);
            }
            if (domainObject.EstimatedDateAndTimeOfDepartureUtc != null)
            {
                r.EstimatedDateAndTimeOfDepartureUtc = DateTime.SpecifyKind(domainObject.EstimatedDateAndTimeOfDepartureUtc.Value, DateTimeKind.Local);
            }
            if (domainObject.EstimatedDateAndTimeOfArrivalUtc != null)
            {
                r.EstimatedDateAndTimeOfArrivalUtc = DateTime.SpecifyKind(domainObject.EstimatedDateAndTimeOfArrivalUtc.Value, DateTimeKind.Local);
            }
            r.RoutingCountries = domainObject.RoutingCountries.ToHeliosContract();            
			return r;
		}

	    public static IIcsActiveBorderTransportMeans ToDomain(this IcsActiveBorderTransportMeansHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
            r.IdentificationNumber = publicDto.IdentificationNumber;
            r.TypeOfIdentification = publicDto.TypeOfIdentification;
            r.TypeOfMeansOfTransport = publicDto.TypeOfMeansOfTransport;
            r.Nationality = publicDto.Nationality;
            r.ModeOfTransport = publicDto.ModeOfTransport;
            // The inbound direction copies the timestamps exactly as they arrive, with no Kind
            // relabelling.
            r.ActualDateAndTimeOfDepartureUtc = publicDto.ActualDateAndTimeOfDepartureUtc;
            r.EstimatedDateAndTimeOfDepartureUtc = publicDto.EstimatedDateAndTimeOfDepartureUtc;
            r.EstimatedDateAndTimeOfArrivalUtc = publicDto.EstimatedDateAndTimeOfArrivalUtc;
            r.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);          // Collection mapping			
			return r;
		}
		#endregion Public Methods
	}
}
