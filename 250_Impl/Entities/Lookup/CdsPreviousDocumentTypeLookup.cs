/*
 * Data holder for ICdsPreviousDocumentTypeLookup with Type and DocumentName strings and two
 * independent flags, IsUnion and IsNational, both false until assigned.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsPreviousDocumentTypeLookup : ICdsPreviousDocumentTypeLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Type { get; set; }

        public string DocumentName { get; set; }

        public bool IsUnion { get; set; }

        public bool IsNational { get; set; }
    }
}
