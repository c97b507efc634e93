/*
 * Holds four boolean switches, one each for the accounting, also-notify, special service request
 * and other service information sections. Each defaults to false, and HandlingInformation refers
 * to this object.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbDataApplicable : IFwbDataApplicable
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public bool AccountingInformationApplicable { get; set; }

        public bool AlsoNotifyDataApplicable { get; set; }

        public bool SpecialServiceRequestApplicable { get; set; }

        public bool OtherServiceInformationApplicable { get; set; }
    }
}
