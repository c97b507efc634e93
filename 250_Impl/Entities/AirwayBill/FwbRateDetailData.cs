/*
 * Holds the bill's rate detail lines as a list, plus one extra description detail that sits
 * outside any line. The list is null until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailData : IFwbRateDetailData
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public IList<IFwbRateDetailLineData> RateDetailLines { get; set; }

        public IFwbRateDetailLineDescriptionDetail AdditionalRateDetailLineDescriptionDetail { get; set; }
    }
}
