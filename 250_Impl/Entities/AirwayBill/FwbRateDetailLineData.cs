/*
 * Represents one rate line: a line number kept as a string, a rate detail, a description detail
 * and a service code, each set independently by callers.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailLineData : IFwbRateDetailLineData
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string RateLineNumber { get; set; }

        public IFwbRateDetailLineRateDetail FwbRateDetailLineRateDetail { get; set; }

        public IFwbRateDetailLineDescriptionDetail FwbRateDetailLineRateDescriptionDetail { get; set; }

        public string ServiceCode { get; set; }
    }
}
