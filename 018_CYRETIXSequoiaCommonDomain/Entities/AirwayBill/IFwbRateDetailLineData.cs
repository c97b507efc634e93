/*
 * Declares one rate line: a rate line number kept as a string, its rate detail, description detail
 * and service code.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailLineData : ISequoiaEntity, IUniqueIdentifier
    {
        string RateLineNumber { get; set; }
        IFwbRateDetailLineRateDetail FwbRateDetailLineRateDetail { get; set; }
        IFwbRateDetailLineDescriptionDetail FwbRateDetailLineRateDescriptionDetail { get; set; }
        string ServiceCode { get; set; }
    }
}
