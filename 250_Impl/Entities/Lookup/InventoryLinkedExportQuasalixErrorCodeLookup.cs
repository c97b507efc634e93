/*
 * Error code lookup entry for inventory linked exports, holding the error code,
 * QuasalixDescription and a separate descriptive text. Unlike most of the code lookups here, it
 * has no ValidFrom date.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class InventoryLinkedExportQuasalixErrorCodeLookup : IInventoryLinkedExportQuasalixErrorCodeLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ErrorCode { get; set; }
        public string QuasalixDescription { get; set; }
        public string DescriptiveText { get; set; }
    }
}
