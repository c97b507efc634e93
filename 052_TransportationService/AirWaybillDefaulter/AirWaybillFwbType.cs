/*
 * Defines an enum that names three kinds of air waybill data: accounting information, handling
 * information and rating detail.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    public enum AirWaybillFwbType
    {
        AccountingInformation,
        HandlingInformation,
        RatingDetail
    }
}
