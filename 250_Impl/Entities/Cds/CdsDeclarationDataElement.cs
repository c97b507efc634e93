/*
 * Describes one declaration data element by its name, number and SadBoxNumber, plus four
 * independent flags: IsImport, IsExport, IsHeader and IsItem. All are plain auto-properties with
 * no checks, so any combination of the flags can be stored.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationDataElement : ICdsDeclarationDataElement
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DataElementName { get; set; }
        public string DataElementNumber { get; set; }
        public string SadBoxNumber { get; set; }
        public bool IsImport { get; set; }
        public bool IsExport { get; set; }
        public bool IsHeader { get; set; }
        public bool IsItem { get; set; }
    }
}
