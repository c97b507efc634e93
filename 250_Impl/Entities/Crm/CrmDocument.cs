/*
 * Plain auto-property record of a document entry. It references document code and status lookup
 * objects and carries a description, part, reference, reason, CPC code and auto-add flag.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmDocument : ICrmDocument
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IDocumentCodeLookup DocumentCodeLookup { get; set; }
        public IDocumentStatusLookup DocumentStatusLookup { get; set; }
        public string Description { get; set; }
        public string Part { get; set; }
        /// <summary>
        /// Nullable, so an unset quantity is kept apart from zero.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string Reference { get; set; }
        public string Reason { get; set; }
        public string CpcCode { get; set; }
        public bool AutomaticAddToDeclaration { get; set; }
    }

}
