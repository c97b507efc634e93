/*
 * Holds one previous-document line for a declaration report as three strings: class, type and
 * reference. Values are stored as given, with no format checks.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class DeclarationReportPreviousDocument : IDeclarationReportPreviousDocument
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Class { get; set; }
        public string Type { get; set; }
        public string Reference { get; set; }
    }
}
