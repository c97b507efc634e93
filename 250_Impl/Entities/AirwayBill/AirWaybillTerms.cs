/*
 * Carries the master trading conditions of an air waybill as one settable string, with no
 * validation.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using System;

    public class AirWaybillTerms : IAirWaybillTerms
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string MasterTradingConditions { get; set; }
    }
}
