/*
 * Records one previous document for a declaration item as a type lookup plus free-text reference
 * and other information, with no checks on either string.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsDeclarationPreviousDocument : INctsDeclarationPreviousDocument {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public INctsPreviousDocumentTypeLookup Type { get; set; }
        public string Reference { get; set; }
        public string OtherInformation { get; set; }
    }
}
