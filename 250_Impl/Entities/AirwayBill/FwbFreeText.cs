/*
 * Holds up to three free-text lines as separate strings. FwbData uses this type for both special
 * service requests and other service information.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbFreeText : IFwbFreeText
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string FreeText1 { get; set; }

        public string FreeText2 { get; set; }

        public string FreeText3 { get; set; }
    }
}
