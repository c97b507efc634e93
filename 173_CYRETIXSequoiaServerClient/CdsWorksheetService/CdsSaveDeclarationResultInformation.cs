/*
 * Plain property record holding a declaration identifier, an integer row version, a status lookup,
 * a status time, and the creation time and creator Guid, with no behaviour of its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    public class CdsSaveDeclarationResultInformation
    {
        public IEntityIdentifier CdsDeclarationIdentifier { get; set; }
        public int RowVersion { get; set; }
        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime StatusDateTime { get; set; }
    }
}
