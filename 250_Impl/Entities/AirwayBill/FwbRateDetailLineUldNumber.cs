/*
 * Identifies one unit by three strings, UldType, UldSerialNumber and UldOwnerCode, with Id and
 * Parent. The serial number is a string, so leading zeros are kept.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailLineUldNumber : IFwbRateDetailLineUldNumber
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string UldType { get; set; }

        public string UldSerialNumber { get; set; }

        public string UldOwnerCode { get; set; }
    }
}
