/*
 * Holds the declaration UCR, UCR part and MUCR as plain auto-properties implementing
 * IExportAssociation, with no checks or derived values.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Export;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Export
{
    public class ExportAssociation : IExportAssociation
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string Mucr { get; set; }
    }
}
