/*
 * Named template for arrivals, with an optional destination trader, an optional economic operator
 * and the last modifier, but no modification time.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcArrivalTemplateData
    {
        Guid CtcArrivalTemplateId { get; set; }
        string Name { get; set; }
        Guid? DestinationTraderId { get; set; }
        Guid? EconomicOperatorId { get; set; }
        Guid? ModifiedBy { get; set; }
    }
}
