/*
 * Sealed entity row for CDS declarations that adds two navigation properties over the generated
 * columns, both resolved through link records rather than foreign-key columns. AgentInventory and
 * the JobHeader setter go through JobAgentInventoryDeclarationLinkManager. The JobHeader getter
 * follows the first matching JobTaskStatusCdsDeclaration link to its JobTaskStatus and that
 * status's JobHeader.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class CdsDeclaration : CdsDeclarationDataRow
    {
        private CdsDeclaration() : this(null) {}

        public CdsDeclaration(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        public AgentInventory AgentInventory
        {
            get
            {
                return JobAgentInventoryDeclarationLinkManager.GetAgentInventory(this);
            }
        }

        public JobHeader JobHeader
        {
            get
            {
                // Need to use linq directly without the Create Helper method because the relationship
                // is not a proper one in the db so not supported by the DomainObjectHelper code
                var jobTaskStatusCdsDeclaration = (JobTaskStatusCdsDeclaration)JobTaskStatusCdsDeclarations.FirstOrDefault(x => x.CdsDeclaration == this);

                // With no matching link, returns the manager's null JobHeader entity instead of
                // null, so callers can test it with IsBusinessObjectNull.
                return BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatusCdsDeclaration) ? PersistenceManager.GetNullEntity<JobHeader>() : jobTaskStatusCdsDeclaration.JobTaskStatus.JobHeader;
            }
            set
            {
                JobAgentInventoryDeclarationLinkManager.LinkCdsDeclarationToJob(this, value);
                // The getter reads through link rows, not a stored field, so this notification
                // under the lambda's member name is what makes bound views re-read it.
                OnPropertyChanged(Utilities.GetMemberName<CdsDeclaration>(x => x.JobHeader));
            }
        }
    }
}
