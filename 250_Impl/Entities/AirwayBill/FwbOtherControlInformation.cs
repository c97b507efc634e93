/*
 * Wraps a list of regulatory control information entries with Id and Parent. The list has no
 * initializer, so it is null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbOtherControlInformation : IFwbOtherControlInformation
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public IList<IFwbRegulatoryControlInformation> RegulatoryControlInformation { get; set; }
    }
}
