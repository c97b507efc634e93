/*
 * Identifies an attached document by Guid, name and relative file name; the record types list it
 * in their Documents.
 */
using System;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class DocumentMetaData
    {
        public Guid DocumentId { get; set; }
        public string Name { get; set; }
        public string RelativeFileName { get; set; }
    }
}
