/*
 * PetaPoco mapping for a row that links one job task status to a Cds offline import declaration.
 * SaveDeclaration looks it up by JobTaskStatusID and either inserts it or repoints
 * CdsOfflineImportDeclarationID. The key is a caller-supplied Guid.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusCdsOfflineImport]"), PrimaryKey("JobTaskStatusCdsOfflineImportID", AutoIncrement = false)]
    public class JobTaskStatusCdsOfflineImportPoco
    {
        [Column("JobTaskStatusCdsOfflineImportID")]
        public Guid JobTaskStatusCdsOfflineImportId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("CdsOfflineImportDeclarationID")]
        public Guid CdsOfflineImportDeclarationId { get; set; }
    }
}
