/*
 * Contract that gets an air waybill header for an associated entity identifier, a user id and an
 * AirWaybillType value.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    public interface IAirWaybillProvider
    {
        IAirWaybillHeader GetAirWaybill( IEntityIdentifier associatedEntity, Guid userId, AirWaybillType airWaybillType);
    }
}
