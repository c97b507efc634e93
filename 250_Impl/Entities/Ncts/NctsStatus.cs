/*
 * Pairs a status code with its description as a simple record; neither string is validated or
 * required.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsStatus : INctsStatus {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
