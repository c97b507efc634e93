/*
 * Holds one produced-document line for a declaration report: code, status, reference, part,
 * quantity and reason. All six are strings, so Quantity is text and any number formatting is up to
 * whoever fills it.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class DeclarationReportProducedDocument : IDeclarationReportProducedDocument
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Status { get; set; }
        public string Reference { get; set; }
        public string Part { get; set; }
        public string Quantity { get; set; }
        public string Reason { get; set; }
    }
}
