/*
 * Receives the ExternalJobReferenceCode and ExternalJobReference aliases that
 * GetHierarchyForJobsQuery draws from [Job].[JobReferenceView].
 */
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    public class ExternalJobReferencePoco
    {
        [Column("ExternalJobReferenceCode")]
        public string ExternalJobReferenceCode { get; set; }
        [Column("ExternalJobReference")]
        public string ExternalJobReference { get; set; }
    }
}
