/*
 * PetaPoco mapping for a row that links one job task status to a Cds offline export declaration.
 * SaveDeclaration looks it up by JobTaskStatusID and either inserts it or repoints
 * CdsOfflineExportDeclarationID. The key is a caller-supplied Guid.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusCdsOfflineExport]"), PrimaryKey("JobTaskStatusCdsOfflineExportID", AutoIncrement = false)]
    public class JobTaskStatusCdsOfflineExportPoco
    {
        [Column("JobTaskStatusCdsOfflineExportID")]
        public Guid JobTaskStatusCdsOfflineExportId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("CdsOfflineExportDeclarationID")]
        public Guid CdsOfflineExportDeclarationId { get; set; }
    }
}
