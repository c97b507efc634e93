/*
 * Pairs a free-text handling note with an FwbDataApplicable object whose flags mark which optional
 * sections apply. That object is null until assigned.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class HandlingInformation : IHandlingInformation
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string FreeText { get; set; }

        public IFwbDataApplicable FwbDataApplicable { get; set; }
    }
}
