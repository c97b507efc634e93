/*
 * Holds the free-text accounting entry of an air waybill, with an optional FWB data reference. It
 * has no logic, only settable properties.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using System;

    public class AccountingInformation : IAccountingInformation
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string FreeText { get; set; }
        public IFwbDataApplicable FwbDataApplicable { get; set; }
    }
}
