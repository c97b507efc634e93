/*
 * Completes the SafetyAndSecurityDeclaration entity with a JobHeader property that is not stored
 * on this row but reached through link rows. The getter takes the first
 * JobTaskStatusSafetyAndSecurityDeclaration link that points back at this declaration and follows
 * its JobTaskStatus to the job header. The setter hands the linking to
 * JobAgentInventoryDeclarationLinkManager and then raises PropertyChanged.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Linq;
    using FensaFen.Persistence.Rdb;
    using System.Xml.Serialization;
    using System.Linq.Expressions;
    using FensaFen.Persistence;
    using CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation;
    using CYRETIX.Common;

    [Serializable]
    public sealed class SafetyAndSecurityDeclaration : SafetyAndSecurityDeclarationDataRow
    {
        #region Constructors

        private SafetyAndSecurityDeclaration() : this((DataRowBuilder)null) 
        {

        }

        /// <summary>
        /// Constructor for internal use only.
        /// </summary>
        public SafetyAndSecurityDeclaration(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {

        }
        #endregion Constructors

        public JobHeader JobHeader 
        {
            get
            {
                // Links are matched by reference equality with this instance; FirstOrDefault
                // yields null when no link exists, and any further matches are ignored.
                JobTaskStatusSafetyAndSecurityDeclaration tempLink = (from jl in JobTaskStatusSafetyAndSecurityDeclarations
                                                            where jl.SafetyAndSecurityDeclaration == this
                                                            select jl).FirstOrDefault();
                // The null-conditional sends both a missing link and a link without a status to
                // the null check, and either case returns the null JobHeader entity rather than
                // null.
                if (BusinessObjectFunctions.IsBusinessObjectNull(tempLink?.JobTaskStatus))
                    return PersistenceManager.GetNullEntity<JobHeader>();

                return tempLink.JobTaskStatus.JobHeader;
            }
            set
            {
                JobAgentInventoryDeclarationLinkManager.LinkSafetyAndSecurityDeclarationToJob(this, value);
                // The property name comes from the expression, not from a string literal.
                this.OnPropertyChanged(Utilities.GetMemberName<SafetyAndSecurityDeclaration>(x => x.JobHeader)); 
            }
        }

    }

}
