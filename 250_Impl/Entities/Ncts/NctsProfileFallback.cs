/*
 * Holds fallback profile settings: an authorised consignor, a guarantee type lookup, an
 * authorisation number, a serial-number range, a guarantee reference and a description.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsProfileFallback : INctsProfileFallback {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string AuthorisedConsignor { get; set; }
        public INctsGuaranteeTypeLookup GuaranteeType { get; set; }
        public string BusinessContinuityAuthorisationNumber { get; set; }
        /// <summary>
        /// Both serial numbers are strings, so this class does no ordering, comparison or
        /// incrementing between them.
        /// </summary>
        public string NextSerialNumber { get; set; }
        public string EndSerialNumber { get; set; }
        public string GuaranteeReference { get; set; }
        public string ProfileDescription { get; set; }
    }
}
