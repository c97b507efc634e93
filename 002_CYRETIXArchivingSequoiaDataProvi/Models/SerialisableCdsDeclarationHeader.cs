/*
 * Serializable snapshot of a CDS declaration's type and its exporter, importer and consignee, each
 * held as a name-only party object.
 */
using System;

namespace CYRETIX.Archiving.SequoiaDataProvider.Models
{
    [Serializable]
    public class SerialisableCdsDeclarationHeader
    {
        public string DeclarationType { get; set; }
        public SerilaisableCdsDeclarationParty Exporter { get; set; }
        public SerilaisableCdsDeclarationParty Importer { get; set; }
        public SerilaisableCdsDeclarationParty Consignee { get; set; }
    }
}
