/*
 * Implements ICtcTransportModeCodeLookup with an int Code, so a missing code reads as 0;
 * Description and ValidFrom are stored as given.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class CtcTransportModeCodeLookup : ICtcTransportModeCodeLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public DateTime ValidFrom { get; set; }
    }
}
