/*
 * Reads the key, name and relative file name of a [System].[Document] row, with the key supplied
 * by callers rather than generated.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[System].[Document]")]
    [PrimaryKey("DocumentID", autoIncrement = false)]
    public class DocumentSummaryPoco
    {
        [Column(@"DocumentID")]
        public Guid DocumentId { get; set; }
        [Column(@"Name")]
        public string Name { get; set; }
        [Column(@"RelativeFileName")]
        public string RelativeFileName { get; set; }
    }
}
